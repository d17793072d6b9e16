/*
 * Tests for the client entity layer. They cover how Directory<T> filters and merges its locally
 * saved copy, how ClearCache drops cached queries, how Condition and LogicalOperation compare and
 * clone, how BusinessLogicError survives a DataContract round trip, and how Benefit validation
 * differs by ruleset. VersionProxy deletes the saved files and builds a FakeBenefitProxy that
 * serves one versioned directory. Ids clears the in-memory cache before each Get, so every query
 * reads through that proxy. Dispose removes the files and the cache again, so the packing names
 * made here never reach other tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using GALBERIX.DorroDex.Entities;
using GALBERIX.DorroDex.Entities.Directories.Framework;
using GALBERIX.DorroDex.Entities.Drug.Directory;
using GALBERIX.ValidationErrors;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Xunit;
using BenefitEntity = GALBERIX.DorroDex.Entities.Benefit.Benefit;

namespace Client.Tests
{
    public class EntitiesTests : IDisposable
    {
        /// <summary>
        /// The fake packing names stay out of the local cache that the screens' tests read.
        /// </summary>
        public void Dispose()
        {
            RemoveLocalCache();
            Directory<PackingName>.ClearCache();
        }

        private static void RemoveLocalCache()
        {
            // Removes both saved files from the DirectoryCache folder under the application base
            // directory. They are the locally stored PackingName directory and its version.
            foreach (string file in new[] { "PackingName.xml", "version.xml" })
                System.IO.File.Delete(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DirectoryCache", file));
        }

        private static PackingName Packing(int id, string name, bool deleted)
        {
            return new PackingName { Id = id, Name = name, Deleted = deleted };
        }

        /// <summary>
        /// A proxy that hands out the given packing names as one version of the cacheable directory.
        /// </summary>
        private static IBenefitProxy VersionProxy(int version, params PackingName[] items)
        {
            // Deleting the saved copy first makes the given items the whole directory. Otherwise
            // they would be merged into a copy left by an earlier test, as
            // LocalCacheMergesServerUpdatesIntoSavedCopy shows.
            RemoveLocalCache();
            // The items are written as the XML of the PackingName directory, and AddVersion then
            // wraps that XML with the version number.
            string xml = EntityXmlConversion.EntitiesToXml(items.Cast<Directory>().ToList(), typeof(PackingName)).OuterXml;
            string versioned = EntityXmlConversion.AddVersion(version, xml).OuterXml;
            // Only GetDirectoryVersion gets an answer: a one-element list holding the versioned
            // XML. Every other call returns null.
            return FakeBenefitProxy.Create((name, args) =>
                name == "GetDirectoryVersion" ? new List<string> { versioned } : (object)null);
        }

        private static int[] Ids(IBenefitProxy proxy, ICondition condition, int maxCount = 0)
        {
            // Without this clear, a repeated Get could return the result cached by an earlier call
            // instead of filtering the proxy's data again. Sorting the ids makes the comparison
            // independent of the order Get returns.
            Directory<PackingName>.ClearCache();
            return Directory<PackingName>.Get(proxy, condition, maxCount).Select(p => p.Id.Value).OrderBy(i => i).ToArray();
        }

        [Fact]
        public void LocalCacheFiltersByConditionTree()
        {
            var proxy = VersionProxy(1, Packing(1, "Ампула", false), Packing(2, "Ампула стеклянная", true),
                Packing(3, "Флакон", false), Packing(4, "", false));

            // The trailing % acts as a prefix match, so rows 1 and 2 both match. Row 2 is deleted,
            // which shows Get does not skip deleted rows unless a condition asks it to.
            Assert.Equal(new[] { 1, 2 }, Ids(proxy, new Condition("_name", Comparison.Equal, "Ампула%")));
            Assert.Equal(new[] { 1, 3, 4 }, Ids(proxy, new Condition("_name", Comparison.NotEqual, "Ампула стеклянная")));
            Assert.Equal(new[] { 4 }, Ids(proxy, new Condition("_name", Comparison.Equal, null)));
            // The same condition with maxCount 1 returns only one of the two matches. Here that is
            // row 1.
            Assert.Equal(new[] { 1 }, Ids(proxy, new Condition("_name", Comparison.Equal, "Ампула%"), 1));

            var and = new LogicalOperation(LogicalOperationType.And);
            and.Conditions.Add(new Condition("_name", Comparison.Equal, "Ампула%"));
            and.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
            // And needs both parts: the prefix matches 1 and 2, and the not-deleted test removes
            // 2, which leaves 1.
            Assert.Equal(new[] { 1 }, Ids(proxy, and));

            var or = new LogicalOperation(LogicalOperationType.Or);
            or.Conditions.Add(new Condition("_id", Comparison.Equal, 3));
            or.Conditions.Add(and);
            // Or joins id 3 with the And result {1}, which gives {1, 3}.
            Assert.Equal(new[] { 1, 3 }, Ids(proxy, or));

            var not = new LogicalOperation(LogicalOperationType.Not);
            not.Conditions.Add(new Condition("_deleted", Comparison.Equal, false));
            // Not inverts its single condition. Only row 2 is deleted, so only row 2 is left.
            Assert.Equal(new[] { 2 }, Ids(proxy, not));
        }

        [Fact]
        public void LocalCacheMergesServerUpdatesIntoSavedCopy()
        {
            // The first load stores version 1 with rows 1 and 2 as the saved copy.
            Ids(VersionProxy(1, Packing(1, "Ампула", false), Packing(2, "Флакон", false)), null);
            // This proxy answers every call with version 2, which holds a changed row 2 and a new
            // row 5 but not row 1.
            var update = FakeBenefitProxy.Create((name, args) => new List<string> { EntityXmlConversion.AddVersion(2,
                EntityXmlConversion.EntitiesToXml(new List<Directory> { Packing(2, "Флакон 10 мл", false), Packing(5, "Туба", false) }, typeof(PackingName)).OuterXml).OuterXml });

            // The clear makes Get read the directory again and merge version 2 into the saved
            // copy.
            Directory<PackingName>.ClearCache();
            var updated = Directory<PackingName>.Get(update, null);

            // Row 2 takes its new name and appears only once. Row 1 survives from the saved copy
            // even though version 2 omits it, and row 5 is added.
            Assert.Equal("Флакон 10 мл", updated.Single(p => p.Id == 2).Name);
            Assert.Contains(updated, p => p.Id == 1);
            Assert.Contains(updated, p => p.Id == 5);
            Assert.Equal(1, updated.Count(p => p.Id == 2));
        }

        [Fact]
        public void ClearCacheDropsEveryCachedQueryOfTheType()
        {
            string name = "Таблетки";
            // The lambda captures name. Changing the variable later changes what GetDirectory
            // returns, without building a new proxy.
            var proxy = FakeBenefitProxy.Create((method, args) =>
                method == "GetDirectory" ? new List<Directory> { new DosageForm { Id = 1, Name = name } } : null);
            var conditions = new[] { new Condition("_id", Comparison.Equal, 1), new Condition("_deleted", Comparison.Equal, false) };
            Directory<DosageForm>.ClearCache();
            // Two different conditions are cached as two separate query results for DosageForm.
            foreach (Condition condition in conditions)
                Directory<DosageForm>.Get(proxy, condition, 1);

            name = "Капсулы";
            // If ClearCache left either query cached, that query would still return "Таблетки"
            // instead of "Капсулы".
            Directory<DosageForm>.ClearCache();
            string[] names = conditions.Select(c => Directory<DosageForm>.Get(proxy, c, 1).Single().Name).ToArray();
            // Clearing again keeps these DosageForm rows out of the cache that other tests read.
            Directory<DosageForm>.ClearCache();
            Assert.Equal(new[] { "Капсулы", "Капсулы" }, names);
        }

        [Fact]
        public void ConditionsCompareByContentAndCloneDeeply()
        {
            var a = new Condition("_id", Comparison.Equal, 1);
            var b = new Condition("_name", Comparison.Equal, "x");
            // Conditions are equal when field, comparison and value are all equal. Changing only
            // the comparison breaks equality.
            Assert.True(a.Equals(new Condition("_id", Comparison.Equal, 1)));
            Assert.False(a.Equals(new Condition("_id", Comparison.NotEqual, 1)));

            var single = new LogicalOperation(LogicalOperationType.And);
            single.Conditions.Add(a);
            // An And holding one condition counts as equal to that condition. A Not around the
            // same condition does not.
            Assert.True(a.Equals(single));
            var not = new LogicalOperation(LogicalOperationType.Not);
            not.Conditions.Add(a);
            Assert.False(not.Equals(a));

            var ab = new LogicalOperation(LogicalOperationType.Or);
            ab.Conditions.Add(a);
            ab.Conditions.Add(b);
            var ba = new LogicalOperation(LogicalOperationType.Or);
            ba.Conditions.Add(b);
            ba.Conditions.Add(a);
            // Or operands compare regardless of order, so (a, b) equals (b, a).
            Assert.True(ab.Equals(ba));

            // The clone is equal to the original, but its Conditions list is separate. Removing an
            // item from the clone leaves ab with 2.
            var clone = (LogicalOperation)ab.Clone();
            Assert.True(clone.Equals(ab));
            clone.Conditions.RemoveAt(0);
            Assert.Equal(2, ab.Conditions.Count);
        }

        [Fact]
        public void BusinessLogicErrorRebuildsResultsAfterDataContractRoundTrip()
        {
            var results = new ValidationResults();
            results.AddResult(new ValidationResult("Первая ошибка", null, "_a", null, null));
            results.AddResult(new ValidationResult("Вторая ошибка", null, "_b", null, null));
            // The error is written with DataContractSerializer and read back from the same stream.
            // The stream is rewound first, because writing leaves Position at the end.
            var serializer = new DataContractSerializer(typeof(BusinessLogicError));
            var ms = new System.IO.MemoryStream();
            serializer.WriteObject(ms, new BusinessLogicError(results));
            ms.Position = 0;

            var received = (BusinessLogicError)serializer.ReadObject(ms);

            // After the round trip, both messages come back in the order they were added, and the
            // results still report invalid.
            Assert.Equal(new[] { "Первая ошибка", "Вторая ошибка" }, received.ValidationResults.Select(r => r.Message).ToArray());
            Assert.False(received.ValidationResults.IsValid);
        }

        [Fact]
        public void BenefitValidatesPatientAndSetupDateByRuleset()
        {
            // A SetupDate of tomorrow is only checked by the "Add" ruleset. The default ruleset
            // instead reports that no patient is set.
            var benefit = new BenefitEntity { SetupDate = DateTime.Today.AddDays(1) };

            Assert.Contains(Validation.Validate(benefit), r => r.Message == "У льготы не установлен пациент");
            Assert.Contains(Validation.Validate(benefit, "Add"), r => r.Message == "Дата постановки на учет больше сегодняшней");

            // A benefit built with a Guid and null, with today as SetupDate, passes both the
            // default and the "Add" ruleset.
            benefit = new BenefitEntity(Guid.NewGuid(), null) { SetupDate = DateTime.Today };
            Assert.True(Validation.Validate(benefit).IsValid);
            Assert.True(Validation.Validate(benefit, "Add").IsValid);
        }
    }
}
