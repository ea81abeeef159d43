/*
 * Exercises the defect index file through a subclass that opens up its two entry-writing calls.
 * One test fills a file created with a limit of two entries and checks three things: a third write
 * throws, the file length counts only the two accepted entries, and the file reopens with two
 * entries. The other test changes one header byte after writing and checks that opening the file
 * then fails.
 */
using System;
using System.IO;
using TubeRecorder.DefectFile;
using TubeRecorder.DefectFile.Index;
using Xunit;

namespace TubeScan.Tests
{
    public class DefectIndexFileTests
    {
        /// <summary>The writer's entry calls are protected internal; the defect data file calls them the same way.</summary>
        private class IndexWriter : nqDefectIndexFile
        {
            public IndexWriter(string path, string name, uint max) : base(path, name, max) { }
            public void Reference(ulong line, ulong repeat, ulong film) { WriteReferenceEntry(line, repeat, film); }
            public void Defect(ulong line, ulong repeat, ulong film, uint lanes) { WriteDefectEntry(line, repeat, film, lanes); }
        }

        private static string NewFolder()
        {
            // Each test gets a fresh folder so files from separate runs stay apart; the folder is
            // not deleted afterwards.
            string dir = Path.Combine(Path.GetTempPath(), "tdi-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void WritingBeyondTheLimitThrowsAndKeepsTheFileReadable()
        {
            string dir = NewFolder();
            using (IndexWriter w = new IndexWriter(dir, "full", 2))
            {
                w.Reference(1, 1, 1);
                w.Defect(2, 1, 2, 1);
                Assert.Throws<Exception>(() => w.Defect(3, 1, 3, 1));
            }
            // The expected length is a fixed part plus two times the per-entry size, so the
            // rejected write left no bytes behind.
            Assert.Equal(68 + 2 * 50, new FileInfo(Path.Combine(dir, "full.tdi")).Length);
            using (nqDefectIndexFile r = new nqDefectIndexFile(dir, "full"))
                Assert.Equal(2ul, r.TotalNumberOfEntries);
        }

        [Fact]
        public void AHeaderThatDisagreesWithTheEntriesIsRejected()
        {
            string dir = NewFolder();
            using (IndexWriter w = new IndexWriter(dir, "bad", 2))
            {
                w.Reference(1, 1, 1);
                w.Defect(2, 1, 2, 1);
            }
            string file = Path.Combine(dir, "bad.tdi");
            byte[] raw = File.ReadAllBytes(file);
            raw[36] = 2; // two references claimed, one present
            File.WriteAllBytes(file, raw);
            Assert.Throws<Exception>(() => new nqDefectIndexFile(dir, "bad"));
        }
    }
}
