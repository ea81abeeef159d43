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
            string dir = Path.Combine(Path.GetTempPath(), "tdi-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void WrittenEntriesReadBackWithHeaderCountsAndLanes()
        {
            string dir = NewFolder();
            using (IndexWriter w = new IndexWriter(dir, "roll", 4))
            {
                w.Reference(100, 1, 7);
                w.Defect(150, 1, 8, 0x5);
                w.Defect(250, 2, 9, 0x2);
            }
            byte[] raw = File.ReadAllBytes(Path.Combine(dir, "roll.tdi"));
            Assert.Equal(68 + 3 * 50, raw.Length);
            Assert.Equal(0x5u, BitConverter.ToUInt32(raw, 68 + 50 + 34));
            Assert.Equal(0u, BitConverter.ToUInt32(raw, 68 + 2 * 50 + 38));

            using (nqDefectIndexFile r = new nqDefectIndexFile(dir, "roll"))
            {
                Assert.Equal(3ul, r.TotalNumberOfEntries);
                Assert.Equal(1ul, r.NumberOfReferenceEntries);
                Assert.Equal(2ul, r.NumberOfDefectEntries);
                Assert.Equal((ulong)raw.Length, r.Header.indexFileTotalSize);
                Assert.True(r.GotoAndRead(0));
                Assert.True(r.CurrentEntry.IsReference);
                Assert.True(r.GotoAndRead(2));
                Assert.Equal(nqDefectFileEntryType.dfeDefect, r.CurrentEntry.Type);
                Assert.Equal(2ul, r.CurrentEntry.CurrentEntryNumber);
                Assert.Equal(0u, r.CurrentEntry.CurrentReferenceNumber);
                Assert.Equal(9ul, r.CurrentEntry.DefectFilmPosition);
                Assert.False(r.GotoAndRead(3));
            }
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
