using System;
using System.IO;
using System.Runtime.InteropServices;
using Native;
using TubeRecorder.DefectFile.Index;
using TubeSpeedAlgorithms;

namespace TubeRecorder.DefectFile
{
    /// <summary>
    /// The defect storage of a roll: a data file (.tdd) with the reference images and the defects
    /// of the inspected repeats, and beside it the index (.tdi) whose entries give each record's
    /// line, repeat, defective lanes and place (DefectFilmPosition) in the data file.
    /// A reference record holds the type, the pixel format, width, height and the Bgr32 pixels. A
    /// defect record holds the type, its nqDefectRepeatFlags, the registration (X, Y, quality,
    /// last quality), the lane areas and the blobs: flags, box, defect pixels (one byte each) and
    /// the live pixels of the box.
    /// </summary>
    public class nqDefectFile : IDisposable
    {
        private const string dataFileExtension = ".tdd";
        private readonly nqDefectIndexFile index, reader;
        private readonly FileStream data;
        private readonly BinaryWriter writer;
        private ulong lastReferenceRepeat = ulong.MaxValue, lastReferenceLine = ulong.MaxValue;

        /// <summary>
        /// Creates a storage for up to maxNumberOfEntries entries.
        /// </summary>
        public nqDefectFile(string aFilePath, string aFileName, uint aMaxNumberOfEntries)
        {
            index = new nqDefectIndexFile(aFilePath, aFileName, aMaxNumberOfEntries);
            data = new FileStream(Path.ChangeExtension(Path.Combine(aFilePath, aFileName), dataFileExtension), FileMode.Create, FileAccess.ReadWrite, FileShare.Read);
            writer = new BinaryWriter(data);
            reader = index.CreateSharedReadOnlyInstance();
        }

        /// <summary>
        /// Opens a stored roll for reading.
        /// </summary>
        public nqDefectFile(string aFilePath, string aFileName)
        {
            index = new nqDefectIndexFile(aFilePath, aFileName);
            data = new FileStream(Path.ChangeExtension(Path.Combine(aFilePath, aFileName), dataFileExtension), FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            reader = index;
        }

        public ulong TotalNumberOfEntries { get { lock (this) return index.TotalNumberOfEntries; } }

        /// <summary>
        /// Stores the inspected repeat: the reference first when it is not the one stored last,
        /// then a defect entry when a lane (column lane of results, from 1) has a defect.
        /// </summary>
        public void DefectFileCreateInspectionEntry(ulong aProcessedLine, ulong aRepeatNumber, int aRegX, int aRegY, double aRegQuality, double aLastRegQuality,
                                                    ExclusiveNativeBuffer aReference, ulong aReferenceRepeatNumber, ulong aReferenceLine,
                                                    ExclusiveNativeSnapshootBuffer aLive, ExclusiveNativeBuffer aFeatureMap, nqBlobFilter aBlobFilter,
                                                    int[,] aInspectionResults, int[] aLaneAreas)
        {
            uint lanes = 0;
            for (int image = 0; image < aInspectionResults.GetLength(0); image++)
                for (int lane = 1; lane < aInspectionResults.GetLength(1) && lane <= 32; lane++)
                    if (aInspectionResults[image, lane] > 0)
                        lanes |= 1u << (lane - 1);
            lock (this)
            {
                if (aReferenceRepeatNumber != lastReferenceRepeat || aReferenceLine != lastReferenceLine)
                {
                    index.WriteReferenceEntry(aReferenceLine, aReferenceRepeatNumber, (ulong)data.Position);
                    WriteReference(aReference);
                    lastReferenceRepeat = aReferenceRepeatNumber;
                    lastReferenceLine = aReferenceLine;
                }
                if (lanes == 0)
                    return;
                index.WriteDefectEntry(aProcessedLine, aRepeatNumber, (ulong)data.Position, lanes);
                writer.Write((ushort)nqDefectFileEntryType.dfeDefect);
                writer.Write((ulong)(nqDefectRepeatFlags.drfHasLaneInformation | nqDefectRepeatFlags.drfHasBlobInformation));
                writer.Write(aRegX); writer.Write(aRegY); writer.Write(aRegQuality); writer.Write(aLastRegQuality);
                writer.Write(aLaneAreas.Length);
                foreach (int area in aLaneAreas)
                    writer.Write(area);
                writer.Write(aBlobFilter.Blobs.Count);
                foreach (nqBlob blob in aBlobFilter.Blobs)
                    WriteBlob(blob, aRegX, aLive, aFeatureMap, aBlobFilter);
                writer.Flush();
            }
        }

        private unsafe void WriteReference(ExclusiveNativeBuffer aReference)
        {
            int width = aReference.ColumnsInUse, height = aReference.RowsInUse;
            writer.Write((ushort)nqDefectFileEntryType.dfeReference);
            writer.Write((uint)nqReferenceEntryPixelFormat.refBGRA);
            writer.Write(width); writer.Write(height);
            byte[] row = new byte[width * 4];
            for (int y = 0; y < height; y++)
            {
                Marshal.Copy(aReference.RowPtr(y), row, 0, row.Length);
                writer.Write(row);
            }
            writer.Flush();
        }

        private unsafe void WriteBlob(nqBlob blob, int regX, ExclusiveNativeBuffer live, ExclusiveNativeBuffer featureMap, nqBlobFilter blobFilter)
        {
            int cx = blob.X + blob.Width / 2, cy = blob.Y + blob.Height / 2;
            bool foreground = cx < featureMap.Width && cy < featureMap.Height && ((byte*)featureMap.RowPtr(cy))[cx * featureMap.BytesPerPixel] != 0;
            writer.Write((ushort)(nqDefectBlobFlags.dbfHasPosition | nqDefectBlobFlags.dbfHasDefectPixels | nqDefectBlobFlags.dbfHasLivePixels
                                  | (foreground ? nqDefectBlobFlags.dbfInForeground : nqDefectBlobFlags.dbfInBackground)));
            writer.Write(blob.X); writer.Write(blob.Y); writer.Write(blob.Width); writer.Write(blob.Height);
            for (int y = blob.Y; y < blob.Y + blob.Height; y++)
                for (int x = blob.X; x < blob.X + blob.Width; x++)
                    writer.Write(blobFilter.IsDefectPixel(x, y) ? (byte)255 : (byte)0);
            for (int y = blob.Y; y < blob.Y + blob.Height; y++)
                for (int x = blob.X; x < blob.X + blob.Width; x++)
                    writer.Write(((uint*)live.RowPtr(Math.Min(live.Height - 1, y)))[Math.Max(0, Math.Min(live.Width - 1, x + regX))]);
        }

        /// <summary>
        /// The index entry: its line, repeat number and defective lanes (bit n for lane n + 1; 0
        /// for a reference).
        /// </summary>
        public bool ReadIndexEntry(ulong aIndex, out ulong aProcessedLine, out ulong aRepeatNumber, out uint aDefectiveLanes)
        {
            lock (this)
            {
                bool found = reader.GotoAndRead(aIndex);
                aProcessedLine = reader.CurrentEntry.currentProcessedLine;
                aRepeatNumber = reader.CurrentEntry.currentRepeatNumber;
                aDefectiveLanes = reader.CurrentEntry.defectiveLanes;
                return found;
            }
        }

        /// <summary>
        /// Draws the defect entry: aImage gets the reference with the live pixels of the blobs,
        /// aMask the blobs' defect pixels, aReference the reference. False when the entry is no
        /// defect.
        /// </summary>
        public unsafe bool ReadDefectImages(ulong aIndex, ExclusiveNativeBuffer aImage, ExclusiveNativeBuffer aMask, ExclusiveNativeBuffer aReference,
                                            out int aRegX, out int aRegY, out double aRegQuality)
        {
            aRegX = aRegY = 0;
            aRegQuality = 0;
            lock (this)
            {
                if (!reader.GotoAndRead(aIndex) || reader.CurrentEntry.Type != nqDefectFileEntryType.dfeDefect)
                    return false;
                ulong defectPosition = reader.CurrentEntry.DefectFilmPosition;
                reader.GotoAndRead(reader.CurrentEntry.CurrentReferenceNumber);
                BinaryReader read = new BinaryReader(data);
                data.Position = (long)reader.CurrentEntry.DefectFilmPosition;
                read.ReadUInt16();
                read.ReadUInt32();
                int width = read.ReadInt32(), height = read.ReadInt32();
                aMask.Clear();
                foreach (ExclusiveNativeBuffer target in new[] { aImage, aMask, aReference })
                {
                    target.ColumnsInUse = Math.Min(width, target.Width);
                    target.RowsInUse = Math.Min(height, target.Height);
                }
                for (int y = 0; y < height; y++)
                {
                    byte[] row = read.ReadBytes(width * 4);
                    if (y < aImage.Height)
                    {
                        Marshal.Copy(row, 0, aImage.RowPtr(y), aImage.ColumnsInUse * 4);
                        Marshal.Copy(row, 0, aReference.RowPtr(y), aReference.ColumnsInUse * 4);
                    }
                }

                data.Position = (long)defectPosition;
                read.ReadUInt16();
                read.ReadUInt64();
                aRegX = read.ReadInt32(); aRegY = read.ReadInt32(); aRegQuality = read.ReadDouble(); read.ReadDouble();
                int laneAreas = read.ReadInt32();
                data.Position += 4 * laneAreas;
                for (int blobs = read.ReadInt32(); blobs > 0; blobs--)
                {
                    read.ReadUInt16();
                    int bx = read.ReadInt32(), by = read.ReadInt32(), bw = read.ReadInt32(), bh = read.ReadInt32();
                    byte[] defect = read.ReadBytes(bw * bh);
                    for (int i = 0; i < bw * bh; i++)
                    {
                        uint live = read.ReadUInt32();
                        int x = bx + i % bw, y = by + i / bw;
                        if (x < aImage.ColumnsInUse && y < aImage.RowsInUse)
                        {
                            ((uint*)aImage.RowPtr(y))[x] = live;
                            ((byte*)aMask.RowPtr(y))[x * aMask.BytesPerPixel] = defect[i];
                        }
                    }
                }
                return true;
            }
        }

        public void Dispose()
        {
            lock (this)
            {
                writer?.Flush();
                data.Dispose();
                index.Dispose();
            }
        }
    }
}
