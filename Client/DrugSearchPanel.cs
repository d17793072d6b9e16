/*
 * Provides a WinForms user control with one button that starts a search and a method that adds a
 * print title. Clicking the button raises SearchBegin with a new SearchEventArgs, after a
 * condition is added to its logical operation so that records whose "_deleted" field is true are
 * filtered out. Nothing is raised when no handler is subscribed. PrintHeader works on its own and
 * adds a two-line title header to a composite print link.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GALBERIX.DorroDex.Entities.Directories.Framework;

namespace Client
{
	/// <summary>
	/// Панель поиска ЛС
	/// </summary>
	public class DrugSearchPanel : System.Windows.Forms.UserControl, Controls.IEntitySearch
	{
		#region Private fields

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton _searchButton;


		#endregion

		#region Public constructor

		/// <summary>
		/// Конструктор класса
		/// </summary>
		public DrugSearchPanel()
		{
			InitializeComponent();

		}

		#endregion

		#region Private methods

		/// <summary>
		/// Appends to the operation rather than replacing it, so any conditions already in the args
		/// stay alongside the deleted-record filter.
		/// </summary>
		private void CreateConditions(LogicalOperation condition)
		{
			//Удалённые записи не отображаем
			Condition conDelete = new Condition("_deleted", Comparison.Equal, false);
			condition.Conditions.Add(conDelete);
		}

		private void _searchButton_Click(object sender, EventArgs e)
		{
			// With no subscribers the click does nothing, and no args are built.
			if (SearchBegin != null)
			{
				Controls.SearchEventArgs args = new Controls.SearchEventArgs();
				CreateConditions(args.Condition);

				SearchBegin(args);
			}
		}
		
		#endregion

		#region Dispose region

		/// <summary>
		/// Освобождает ресурсы, занятые компонентом
		/// </summary>
		/// <param name="disposing">Параметр определяет, освобождать ресурсы или нет</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}

			}
			// Base disposal runs whether or not disposing is true, after the designer container is
			// released.
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._searchButton = new DevExpress.XtraEditors.SimpleButton();

			this.SuspendLayout();
			// 
			// _searchButton
			// 
			this._searchButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this._searchButton.Location = new System.Drawing.Point(3, 3);
			this._searchButton.LookAndFeel.SkinName = "Blue";
			this._searchButton.LookAndFeel.UseDefaultLookAndFeel = false;
			this._searchButton.Name = "_searchButton";
			this._searchButton.Size = new System.Drawing.Size(75, 23);
			this._searchButton.TabIndex = 20;
			this._searchButton.Text = "Обновить";
			this._searchButton.Click += new System.EventHandler(this._searchButton_Click);

			// 
			// Control
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._searchButton);
			this.Name = "DrugSearchPanel";
			this.Size = new System.Drawing.Size(81, 29);
			this.ResumeLayout(false);

		}
		#endregion

		#region Members Controls.IEntitySearch Members

		public event Controls.SearchEventHandler SearchBegin;

		#endregion

		#region Print Methods

		public void PrintHeader(DevExpress.XtraPrintingLinks.CompositeLink CompositeLink)
		{
			Controls.PrintingLinks.WrappedStringListHeaderLink TextLink = new Controls.PrintingLinks.WrappedStringListHeaderLink(new Font("Arial", 14));
			TextLink.List = new string[2];
			TextLink.List[0] = "Cправочник ЛС";
			// The second entry is a single space, which gives a blank line under the title.
			TextLink.List[1] = " ";
			// The document is built against the composite link's printing system before the link
			// is added to that composite.
			TextLink.CreateDocument(CompositeLink.PrintingSystem);
			CompositeLink.Links.Add(TextLink);
		}

		#endregion
	}

}
