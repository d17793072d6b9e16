/*
 * Gathers the version-notes pages from the VersionInfo folder beside the executable. It keeps
 * pages meant for everyone plus those whose marker matches one of the user's actions, sorts them
 * by version and hands them to the view, starting at the last one.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;
using GALBERIX.DorroDex.Entities;

namespace Client.VersionInfo
    {
    class VersionInfoPresenter : Presenter<IVersionInfoView>
        {
        protected override string GetCaption()
            {
            return "Информация о версиях";
            }

        protected override void OnViewSet()
            {
            base.OnViewSet();

            List<string> list = new List<string>();
            // Only .htm files directly inside the folder are read, not subfolders.
            string[] fileNames = Directory.GetFiles(Path.Combine(Application.StartupPath, "VersionInfo"), "*.htm", SearchOption.TopDirectoryOnly);

            foreach(string file in fileNames)
                {
                if(File.Exists(file))
                    {
                    if(file.Contains(".all."))
                        {
                        list.Add(file);
                        }
                    // The checks are independent, so a name with several markers the user
                    // qualifies for is added once per match.
                    if(User.Instance.Actions.Contains(ActionCode.WriteOutPrescription) && file.Contains(".hcu."))
                        {
                        list.Add(file);
                        }
                    if(User.Instance.Actions.Contains(ActionCode.ReleasePrescription) && file.Contains(".pharmacy."))
                        {
                        list.Add(file);
                        }
                    if(User.Instance.Actions.Contains(ActionCode.DeleteDocuments) && file.Contains(".warehouse."))
                        {
                        list.Add(file);
                        }
                    if(User.Instance.Actions.Contains(ActionCode.EditUser) && file.Contains(".admin."))
                        {
                        list.Add(file);
                        }
                    }
                }

            list.Sort(CompareFileNames);

            // After the ascending sort this is the highest version; with no files it is -1.
            TypedView.Start = list.Count - 1;
            TypedView.Files = list; 
            }

        private int CompareFileNames(string s1, string s2)
            {
            // Matches a name such as v1.2.10.0.all. anywhere in the full path, taking four numeric
            // parts and a letters-only name.
            Regex regEx = new Regex(@"v(?<n0>[0-9]+)\.(?<n1>[0-9]+)\.(?<n2>[0-9]+)\.(?<n3>[0-9]+)\.(?<name>[\p{Ll}\p{Lu}]+)\.");
            Match match1 = regEx.Match(s1);
            Match match2 = regEx.Match(s2);
            if(!match1.Success || !match2.Success)
                {
                return s1.CompareTo(s2);
                }
            try
                {
                for(int i = 0; i < 4; i++)
                    {
                    int n1 = Int32.Parse(match1.Groups["n" + i].Value);
                    int n2 = Int32.Parse(match2.Groups["n" + i].Value);
                    if(n1 > n2)
                        {
                        return 1;
                        }
                    if(n1 < n2)
                        {
                        return -1;
                        }
                    }
                }
            catch
                {
                // A part too large for Int32 makes Parse throw and falls back to string order.
                return s1.CompareTo(s2);
                }
            // Equal versions are ordered by the name part, e.g. all before hcu.
            return match1.Groups["name"].Value.CompareTo(match2.Groups["name"].Value);
            }
        }
    }
