/*
 * Writes and reads a binary index file made of one 68-byte header followed by fixed-size entries
 * (50 bytes when written here). Each entry is either a reference entry or a defect entry linked to
 * the last reference. In write mode the constructor creates the file and writes a provisional
 * header. Each write method then encodes an entry into the next slot of a pinned buffer, appends
 * that slot to the file and raises the counters, and Dispose rewrites the header at offset 0 with
 * the final counts. In read mode the constructor loads the header and all entries, scans them and
 * checks the counts. A shared instance reuses another instance's header and buffer through its own
 * EntryData.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using TubeInterop;

namespace TubeRecorder.DefectFile.Index
{
    /// <summary>
    /// Opens a file handle only in write mode and owns a HeaderData and EntriesData pair. The write
    /// methods keep the header counters and the EntriesData counters in step, and the read
    /// constructor compares them.
    /// </summary>
    public class nqDefectIndexFile : IDisposable
    {
        #region Public definitions
        /// <summary>
        /// Set by whichever constructor is used and stored in Mode. Only ifmShared changes Dispose,
        /// which then leaves the header and entry buffer to the instance they came from.
        /// </summary>
        public enum nqDefectIndexFileMode : int
        {
            ifmRead = 0,
            ifmWrite = 1,
            ifmShared = 2
        }

        /// <summary>
        /// These counts are read from the header object. In write mode they rise with each written
        /// entry, in read mode they hold the values stored in the file, and a shared instance sees
        /// its owner's values.
        /// </summary>
        public ulong TotalNumberOfEntries { get { return this.indexFileHeader.indexFileTotalNumberOfEntries; } }
        public ulong NumberOfReferenceEntries { get { return this.indexFileHeader.indexFileNumberOfReferenceEntries; } }
        public ulong NumberOfDefectEntries { get { return this.indexFileHeader.indexFileNumberOfDefectEntries; } }

        public nqDefectIndexFile.HeaderData Header { get { return this.indexFileHeader; } }
        /// <summary>
        /// The entry cursor of this instance: after GotoAndRead it holds the decoded fields of the
        /// requested entry, and while writing it holds the entry last encoded.
        /// </summary>
        public nqDefectIndexFile.EntryData CurrentEntry { get { return this.indexFileEntry; } }
              
        #endregion Public definitions



        #region Private definitions
        #region File Consts
        private const string defaultFileExtension = ".tdi";
        #endregion File Consts



        #region File Variables
        // Common data
        private nqDefectIndexFile.nqDefectIndexFileMode Mode;

        /// <summary>
        /// Guards Dispose so the header rewrite, the handle release and the unpinning happen at
        /// most once.
        /// </summary>
        private bool disposed = false;

        private HeaderData indexFileHeader;

        /// <summary>
        /// Pinned buffer with one slot per entry; a shared instance points at the same object as
        /// its owner.
        /// </summary>
        private EntriesData indexFileEntries;

        private EntryData indexFileEntry;

        public readonly string indexFileName;

        /// <summary>
        /// Set only by the write constructor and null in read and shared mode, which is what limits
        /// the header rewrite in Dispose to write mode.
        /// </summary>
        private Microsoft.Win32.SafeHandles.SafeFileHandle indexFileHandle;

        /// <summary>
        /// Raw handle value taken from indexFileHandle and passed to the Kernel32 read and write
        /// wrappers; it is usable only while indexFileHandle is open.
        /// </summary>
        private int hFile;

        /// <summary>
        /// Slot index of the most recent reference entry, which every following defect entry stores
        /// as its link. It starts at 0, so a defect entry written before any reference links to
        /// slot 0.
        /// </summary>
        private uint currentIndexOfReferenceEntry;
        #endregion File Variables
        #endregion Private definitions



        #region Public Methods
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Rewrites the header only when disposing with an open handle, which happens only in write
        /// mode. The finally block closes the handle even when that write throws. The header and
        /// entry buffers are unpinned only by the instance that owns them.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {

                if (disposing && this.indexFileHandle != null && !this.indexFileHandle.IsInvalid)
                {
                    try
                    {
                        // The header at the start of the file still holds the zero counts from the
                        // constructor. This overwrites those 68 bytes in place with the final
                        // counts and total size and leaves the entries after them unchanged.
                        this.indexFileHeader.WriteAtBegin(this.hFile);
                    }
                    finally
                    {
                        this.indexFileHandle.Dispose();
                    }
                }

                if (disposing)
                {
                    // Dispose managed resources.
                    if (this.Mode != nqDefectIndexFileMode.ifmShared)
                    {
                        // This object resides in referenceInstances,
                        // the data entries are removed by referenceInstances.
                        this.indexFileEntries.Dispose();
                        // After unpinning, the buffer pointers are cleared, so neither buffer may
                        // be used for file I/O afterwards.
                        this.indexFileHeader.Dispose();
                    }
                    
                    // In write mode the handle was already disposed above; in read and shared mode
                    // it is null, so this block then has nothing to do.
                    if (this.indexFileHandle != null)
                    {
                        this.indexFileHandle.Dispose();
                        this.indexFileHandle = null;
                    }
                }

                // Note disposing has been done.
                disposed = true;
            }
        }

        #region Destructor
        /// <summary>
        /// Dispose(false) skips both the header rewrite and the unpinning, so a writer has to be
        /// disposed explicitly for its file to get the final header.
        /// </summary>
        ~nqDefectIndexFile()
        {
            // Do not re-create Dispose clean-up code here.
            // Pass false as the param.
            Dispose(false);
        }
        #endregion Destructor

        /// <summary>
        /// Creates or truncates the file with write access and no sharing, then writes a header
        /// whose counts and total size are still 0. aMaxNumberOfEntries fixes the slot capacity of
        /// the buffer. aUtcNow lets the caller set the creation time; otherwise the current UTC
        /// time is used.
        /// </summary>
        public nqDefectIndexFile(string aFilePath, string aFileName, uint aMaxNumberOfEntries, DateTime? aUtcNow = null)
        {
            this.Mode = nqDefectIndexFileMode.ifmWrite;
            // ChangeExtension replaces any extension already in the name, e.g. folder data and
            // name run7.bin give data\run7.tdi.
            this.indexFileName = Path.ChangeExtension(Path.Combine(aFilePath, aFileName), nqDefectIndexFile.defaultFileExtension);

            this.indexFileHeader = new HeaderData(null);
            this.indexFileEntries = new EntriesData(aMaxNumberOfEntries);

            this.indexFileEntry = new EntryData(this.indexFileEntries);

            this.indexFileHeader.indexFileUtcTime = aUtcNow ?? DateTime.UtcNow;
            // Only the ticks go into the file; the reader rebuilds both DateTime values from them.
            this.indexFileHeader.indexFileUtcTimeTicks = this.indexFileHeader.indexFileUtcTime.Ticks;
            this.indexFileHeader.indexFileLocalTime = this.indexFileHeader.indexFileUtcTime.ToLocalTime();

            this.indexFileHandle = Kernel32.CreateFile(this.indexFileName, Kernel32.EFileAccess.GenericWrite, 0, IntPtr.Zero,
                Kernel32.ECreationDisposition.CreateAlways, Kernel32.EFileAttributes.Normal, IntPtr.Zero);
            // The handle value is converted to int because that is the form the Kernel32 wrappers
            // below take.
            this.hFile = this.indexFileHandle.DangerousGetHandle().ToInt32();

            // Write adds the header size only after writing, so afterwards indexFileTotalSize is
            // 68 and the file pointer sits where the first entry will be appended.
            this.WriteHeader();
        }

        /// <summary>
        /// Opens an existing file for reading, loads the header and then all entries, and verifies
        /// the counts. The handle is closed when the using block ends, so afterwards the instance
        /// works only in memory and Dispose has no header to rewrite.
        /// </summary>
        public nqDefectIndexFile(string aFilePath, string aFileName)
        {
            this.Mode = nqDefectIndexFileMode.ifmRead;
            this.indexFileName = Path.ChangeExtension(Path.Combine(aFilePath, aFileName), nqDefectIndexFile.defaultFileExtension);


            this.indexFileHeader = new HeaderData(null);
            using (Microsoft.Win32.SafeHandles.SafeFileHandle indexFileH = Kernel32.CreateFile(this.indexFileName, Kernel32.EFileAccess.GenericRead, 0, IntPtr.Zero,
                Kernel32.ECreationDisposition.OpenExisting, Kernel32.EFileAttributes.Normal, IntPtr.Zero))
            {
                // Obtain handle for file.
                IntPtr handle = indexFileH.DangerousGetHandle();
                int hFile = handle.ToInt32();


                // Reading the header leaves the file pointer at the first entry, which is where
                // the entry read continues.
                this.ReadHeader(hFile);

                // The buffer is sized exactly from the header, e.g. 8 entries of 50 bytes give 400
                // bytes, so no slot is left for further entries.
                this.indexFileEntries = new EntriesData((uint)this.indexFileHeader.indexFileTotalNumberOfEntries, this.indexFileHeader.indexFileEntrySize);
                this.indexFileEntry = new EntryData(this.indexFileEntries);

                this.ReadEntries(hFile, this.indexFileHeader.indexFileTotalNumberOfEntries, this.indexFileHeader.indexFileEntrySize);

                if (this.indexFileEntries.TotalNumberOfEntriesAvailable != this.indexFileHeader.indexFileTotalNumberOfEntries)
                {
                    throw new Exception(String.Format("Inconsistence detected during scan of index file: total number {0} of available entries does not mach expected number {1}.", 
                        this.indexFileEntries.TotalNumberOfEntriesAvailable, this.indexFileHeader.indexFileTotalNumberOfEntries));
                }
                // The reference and defect counts come from Scan, which classifies each loaded
                // entry by its content. These checks therefore compare the entries themselves with
                // the counters the writer stored in the header.
                if (this.indexFileEntries.NumberOfReferenceEntriesAvailable != this.indexFileHeader.indexFileNumberOfReferenceEntries)
                {
                    throw new Exception(String.Format("Inconsistence detected during scan of index file: number {0} of available reference entries does not mach expected number {1}.", 
                        this.indexFileEntries.NumberOfReferenceEntriesAvailable, this.indexFileHeader.indexFileNumberOfReferenceEntries));
                }
                if (this.indexFileEntries.NumberOfDefectEntriesAvailable != this.indexFileHeader.indexFileNumberOfDefectEntries)
                {
                    throw new Exception(String.Format("Inconsistence detected during scan of index file: number {0} of available defect entries does not mach expected number {1}.", 
                        this.indexFileEntries.NumberOfDefectEntriesAvailable, this.indexFileHeader.indexFileNumberOfDefectEntries));
                }
            }
        }

        /// <summary>
        /// Reached only through CreateSharedReadOnlyInstance. It takes the owner's header and entry
        /// buffer objects, gets its own EntryData, and has no file handle and an empty name.
        /// </summary>
        private nqDefectIndexFile(nqDefectIndexFile aReferenceInstance)
        {
            this.Mode = nqDefectIndexFileMode.ifmShared;
            this.indexFileName = String.Empty;
            this.indexFileHeader = aReferenceInstance.indexFileHeader;
            this.indexFileEntries = aReferenceInstance.indexFileEntries;
            this.indexFileEntry = new EntryData(this.indexFileEntries);
        }

        /// <summary>
        /// The returned instance depends on this one's buffers, which are unpinned when this owning
        /// instance is disposed, so it must not be used after that. Its GotoAndRead reads by index
        /// without moving the shared slot position.
        /// </summary>
        public nqDefectIndexFile CreateSharedReadOnlyInstance()
        {
            nqDefectIndexFile sharedReadOnlyInstance = new nqDefectIndexFile(this);
            return sharedReadOnlyInstance;
        }

        private void WriteHeader()
        {
            this.indexFileHeader.indexFileTotalSize += this.indexFileHeader.Write(this.hFile);
        }

        /// <summary>
        /// Encodes a reference entry into the current slot, linking it to its own slot index with
        /// no defective lanes, and appends it to the file. It then remembers the slot, advances to
        /// the next slot and raises both the buffer and header counters. The write must come before
        /// MoveNext, because Write sends the slot at the current index.
        /// </summary>
        protected internal void WriteReferenceEntry(ulong aCurrentProcessedLine, ulong aCurrentRepeatNumber, ulong aDefectFilmPosition)
        {
            this.CurrentEntry.SetData(nqDefectFileEntryType.dfeReference, aCurrentProcessedLine, aCurrentRepeatNumber, aDefectFilmPosition, nqDefectIndexFile.EntryData.noDefectiveLanes, indexFileEntries.CurrentEntryIndex);

            this.indexFileHeader.indexFileTotalSize += this.CurrentEntry.Write(this.hFile);
            // Taken before MoveNext, which would move the index past this entry.
            this.currentIndexOfReferenceEntry = indexFileEntries.CurrentEntryIndex;

            this.indexFileEntries.MoveNext();

            this.indexFileEntries.IncrementAvailableTotalEntries();
            this.indexFileEntries.IncrementAvailableReferenceEntries();

            this.indexFileHeader.indexFileTotalNumberOfEntries += 1;
            this.indexFileHeader.indexFileNumberOfReferenceEntries += 1;
        }

        /// <summary>
        /// Same steps as WriteReferenceEntry, but the entry links to the last reference slot and
        /// carries the given lane mask, and the remembered reference slot stays unchanged.
        /// </summary>
        protected internal void WriteDefectEntry(ulong aCurrentProcessedLine, ulong aCurrentRepeatNumber, ulong aDefectFilmPosition, uint aDefectiveLanes)
        {
            this.CurrentEntry.SetData(nqDefectFileEntryType.dfeDefect, aCurrentProcessedLine, aCurrentRepeatNumber, aDefectFilmPosition, aDefectiveLanes, this.currentIndexOfReferenceEntry);

            this.indexFileHeader.indexFileTotalSize += this.CurrentEntry.Write(this.hFile);

            this.indexFileEntries.MoveNext();

            this.indexFileEntries.IncrementAvailableTotalEntries();
            this.indexFileEntries.IncrementAvailableDefectEntries();

            this.indexFileHeader.indexFileTotalNumberOfEntries += 1;
            this.indexFileHeader.indexFileNumberOfDefectEntries += 1;
        }


        private uint ReadHeader(int hFile)
        {
            return this.indexFileHeader.Read(hFile);
        }

        /// <summary>
        /// Expects the file pointer at the first entry, where ReadHeader leaves it.
        /// </summary>
        private uint ReadEntries(int hFile, ulong numberOfEntries, uint entrySize)
        {
            return this.indexFileEntries.Read(hFile, numberOfEntries, entrySize);
        }

        /// <summary>
        /// Appends a fixed sample: slots 0 and 4 are reference entries, slots 1 to 3 link to 0 and
        /// slots 5 to 7 link to 4. The writer therefore needs a capacity of at least 8, and the
        /// total size ends at 68 + 8 × 50 = 468 bytes.
        /// </summary>
        public void IndexFileCreate(string writeFileName)
        {
            this.WriteReferenceEntry(1, 2, 3);
            this.WriteDefectEntry(10, 20, 30, 40);
            this.WriteDefectEntry(100, 200, 300, 400);
            this.WriteDefectEntry(1000, 2000, 3000, 4000);

            this.WriteReferenceEntry(11, 22, 33);
            this.WriteDefectEntry(110, 220, 330, 440);
            this.WriteDefectEntry(1100, 2200, 3300, 4400);
            this.WriteDefectEntry(11000, 22000, 33000, 44000);
        }

        /// <summary>
        /// Decodes the entry at readIndex into CurrentEntry without changing the shared slot
        /// position. Returns false when readIndex is not below the number of valid entries.
        /// </summary>
        public bool GotoAndRead(ulong readIndex)
        {
            return this.CurrentEntry.GotoAndRead(readIndex);
        }

        #endregion Public Methods


        #region HeaderData
        /// <summary>
        /// Holds the header fields and a pinned buffer of the full header size, which Write fills
        /// and Read parses at fixed offsets.
        /// </summary>
        public class HeaderData : IDisposable
        {
            #region Header Consts
            public const uint indexFileCurrentVersionCurrentVersion = 1;
            /// <summary>
            /// Three 32-bit fields (header size, version, entry size) plus five 64-bit fields
            /// (ticks, total size, three counts) give 12 + 40 = 52 bytes. With two reserved 64-bit
            /// words, the full header size is 52 + 16 = 68.
            /// </summary>
            public const uint indexFileCurrentVersionHeaderDataSize = 3 * 4 + 5 * 8;
            public const uint indexFileCurrentVersionHeaderReservedLong = 2;
            public const uint indexFileCurrentVersionHeaderSize = indexFileCurrentVersionHeaderDataSize + indexFileCurrentVersionHeaderReservedLong * 8;
            #endregion Header Consts

            #region Header Variables

            private bool disposed = false;

            /// <summary>
            /// These start at the current-version constants; Read replaces them with the values
            /// stored in the file.
            /// </summary>
            public uint indexFileCurrentVersion = HeaderData.indexFileCurrentVersionCurrentVersion;
            public uint indexFileHeaderSize = HeaderData.indexFileCurrentVersionHeaderSize;
            public uint indexFileEntrySize = EntryData.indexFileCurrentVersionEntrySize;
            public DateTime indexFileLocalTime, indexFileUtcTime;
            public long indexFileUtcTimeTicks;
            public ulong indexFileTotalSize;       // the total number of bytes written in the index file;
            public ulong indexFileTotalNumberOfEntries;     // the total number of entries in the file
            public ulong indexFileNumberOfReferenceEntries;       // the total number of reference entries
            public ulong indexFileNumberOfDefectEntries;       // the total number of defect entries

            /// <summary>
            /// Stays pinned from construction until Dispose so that _dataPtr can be handed to the
            /// native read and write calls.
            /// </summary>
            private byte[] indexHeader;

            private IntPtr _dataPtr = IntPtr.Zero;
            private System.Runtime.InteropServices.GCHandle _dataGch;
            #endregion Headere Variables

            /// <summary>
            /// A null array gets a new buffer of the full header size. A supplied array is used as
            /// is and must be at least that long, since Write fills all 68 bytes through the
            /// pointer.
            /// </summary>
            public HeaderData(byte[] array)
            {
                if (array == null)
                    this.indexHeader = new byte[indexFileCurrentVersionHeaderSize];
                else
                    this.indexHeader = array;

                this.TryLock();
            }



            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }

            protected virtual void Dispose(bool disposing)
            {
                if (!this.disposed)
                {

                    if (disposing)
                    {
                        // Dispose managed resources.
                        this.TryUnlock();
                    }

                    // Note disposing has been done.
                    disposed = true;
                }
            }

            #region Destructor
            ~HeaderData()
            {
                // Do not re-create Dispose clean-up code here.
                // Pass false as the param.
                Dispose(false);
            }
            #endregion Destructor

            #region Private methods
            /// <summary>
            /// Pins only once: the pointer check turns a second call into a no-op.
            /// </summary>
            private void TryLock()
            {
                if (this._dataPtr == IntPtr.Zero)
                {
                    this._dataGch = System.Runtime.InteropServices.GCHandle.Alloc(this.indexHeader, System.Runtime.InteropServices.GCHandleType.Pinned);
                    this._dataPtr = this._dataGch.AddrOfPinnedObject();
                }
            }

            /// <summary>
            /// Frees the pin and clears the pointer, so a repeated call does nothing.
            /// </summary>
            private void TryUnlock()
            {
                if (this._dataPtr != IntPtr.Zero)
                {
                    this._dataGch.Free();
                    this._dataPtr = IntPtr.Zero;
                }
            }

            /// <summary>
            /// Fills the pinned buffer at fixed offsets and writes all 68 bytes at the current file
            /// position, throwing unless every byte was written. The uint pointer advances by 2 for
            /// each 64-bit field, i.e. 8 bytes. The header size, version and entry size written are
            /// the constants, not the values a Read may have loaded.
            /// </summary>
            unsafe protected internal uint Write(int hFile)
            {
                uint numberOfBytesWritten;
                bool result;

                {
                    uint* valPtr = (uint*)this._dataPtr; *valPtr++ = indexFileCurrentVersionHeaderSize; // the total size of the index file's header, with all reserved data, in bytes
                    *valPtr++ = HeaderData.indexFileCurrentVersionCurrentVersion; // the index file version
                    *valPtr++ = EntryData.indexFileCurrentVersionEntrySize; // the index file's entry size
                    *((long*)valPtr) = this.indexFileUtcTimeTicks; valPtr += 2; // time stamp do create this file
                    *((ulong*)valPtr) = this.indexFileTotalSize; valPtr += 2; // the total number of bytes written in the index file;
                    *((ulong*)valPtr) = this.indexFileTotalNumberOfEntries; valPtr += 2; // the total number of entries in the file
                    *((ulong*)valPtr) = this.indexFileNumberOfReferenceEntries; valPtr += 2; // the total number of reference entries
                    *((ulong*)valPtr) = this.indexFileNumberOfDefectEntries; valPtr += 2; // the total number of defect entries

                    // Zeroes the two reserved 64-bit words at bytes 52 to 67.
                    for (int i = 0; i < indexFileCurrentVersionHeaderReservedLong; ++i, valPtr += 2)
                    {
                        *((ulong*)valPtr) = 0;
                    }


                    result = Kernel32.WriteFile(hFile, this._dataPtr, indexFileCurrentVersionHeaderSize, out numberOfBytesWritten, IntPtr.Zero);
                }

                if (!result || numberOfBytesWritten != indexFileCurrentVersionHeaderSize)
                    throw new Exception("Write index file header failed: not all data are successfully written!");

                return numberOfBytesWritten;
            }

            /// <summary>
            /// Moves the file pointer to offset 0 and writes the header there. Afterwards the
            /// pointer sits at byte 68, not at the end of the file.
            /// </summary>
            unsafe protected internal uint WriteAtBegin(int hFile)
            {
                long newFilePointer;
                Kernel32.SetFilePointerEx(hFile, 0, out newFilePointer, Kernel32.MoveMethod.FileBegin);

                uint numberOfBytesWritten = this.Write(hFile);

                return numberOfBytesWritten;
            }

            /// <summary>
            /// First reads the 4-byte size field and requires it to lie between 4 and the buffer
            /// length, so the second read cannot run past the buffer. It then reads the rest and
            /// decodes the layout Write produces. With a stored size of 68, the second read asks
            /// for 64 bytes and the final check needs 64 + 4 = 68.
            /// </summary>
            unsafe protected internal uint Read(int hFile)
            {
                uint numberOfBytesRead;
                bool result = Kernel32.ReadFile(hFile, this._dataPtr, sizeof(uint), out numberOfBytesRead, IntPtr.Zero);

                uint storedHeaderSize = *(uint *)this._dataPtr;
                if (!result || numberOfBytesRead != sizeof(uint) || storedHeaderSize < sizeof(uint) || storedHeaderSize > (uint)this.indexHeader.Length)
                    throw new Exception("Read index file header failed: header size stored in the file is invalid!");

                result = Kernel32.ReadFile(hFile, this._dataPtr + sizeof(uint), storedHeaderSize - sizeof(uint), out numberOfBytesRead, IntPtr.Zero);

                {
                    uint* valPtr = (uint*)this._dataPtr; this.indexFileHeaderSize = *valPtr++;
                    this.indexFileCurrentVersion = *valPtr++;
                    this.indexFileEntrySize = *valPtr++;
                    this.indexFileUtcTimeTicks = *((long*)valPtr); valPtr += 2;
                    this.indexFileTotalSize = *((ulong*)valPtr); valPtr += 2; // the total number of bytes written in the index file;
                    this.indexFileTotalNumberOfEntries = *((ulong*)valPtr); valPtr += 2; // the total number of entries in the file
                    this.indexFileNumberOfReferenceEntries = *((ulong*)valPtr); valPtr += 2; // the total number of reference entries
                    this.indexFileNumberOfDefectEntries = *((ulong*)valPtr); valPtr += 2; // the total number of defect entries

                    // The ticks become a DateTime of unspecified kind, which ToLocalTime treats as
                    // UTC.
                    this.indexFileUtcTime = new DateTime(this.indexFileUtcTimeTicks);
                    this.indexFileLocalTime = this.indexFileUtcTime.ToLocalTime();

                    // The check uses the stored header size, not the constant, so a complete read
                    // of a shorter stored header also passes.
                    if (!result || (numberOfBytesRead + sizeof(uint)) != this.indexFileHeaderSize)
                        throw new Exception("Read index file header failed: not all data are successfully read!");
                }

                return numberOfBytesRead;
            }
            #endregion Private methods
        }
        #endregion HeaderData

        #region EntriesData
        // this class reserves memory for a given number of entries and links them correctly -- thus only the current entries can be used directly via the "EntryData" object
        // ATTENTION: while performing several reads/writes within the same procedure each call to SetData() within the EntryData object uses the same memory in this class!
        //            And thus it will overwrite the data stored by the precidessor call if not written to the file already.
        public class EntriesData : IDisposable
        {
            private bool disposed = false;
            /// <summary>
            /// Slot capacity: MoveNext, SetData and the Increment methods refuse to go beyond it.
            /// </summary>
            private readonly UInt32 maxNumberOfEntries;
            public readonly UInt32 indexFileEntrySize;

            /// <summary>
            /// Slot position that EntryData uses for SetData, Write and ReadNext; it moves up one
            /// slot per written or read entry.
            /// </summary>
            private UInt32 _currentEntryIndex;
            /// <summary>
            /// Number of slots holding valid entries: raised once per written entry, or set to the
            /// header count by Read.
            /// </summary>
            private UInt64 _availableTotalNumberOfEntries;
            private UInt64 _availableNumberOfReferenceEntries;
            private UInt64 _availableNumberOfDefectEntries;

            private byte[] indexEntries;

            public void Dispose()
            {
                this.Dispose(true);
                GC.SuppressFinalize(this);
            }

            protected virtual void Dispose(bool disposing)
            {
                if (!this.disposed)
                {

                    if (disposing)
                    {
                        // Dispose managed resources.
                        this.TryUnlock();
                    }

                    // Note disposing has been done.
                    disposed = true;
                }
            }

            #region Destructor
            ~EntriesData()
            {
                // Do not re-create Dispose clean-up code here.
                // Pass false as the param.
                Dispose(false);
            }
            #endregion Destructor

            public UInt64 TotalNumberOfEntriesAvailable { get { return this._availableTotalNumberOfEntries; } }
            public UInt64 NumberOfReferenceEntriesAvailable { get { return this._availableNumberOfReferenceEntries; } }
            public UInt64 NumberOfDefectEntriesAvailable { get { return this._availableNumberOfDefectEntries; } }
            public UInt32 CurrentEntryIndex { get { return this._currentEntryIndex; } }
            /// <summary>
            /// True while the current slot lies inside the capacity, e.g. with capacity 3, slots 0
            /// to 2 pass and slot 3 fails.
            /// </summary>
            protected internal bool CurrentSlotInBuffer { get { return this._currentEntryIndex < this.maxNumberOfEntries; } }

            public IntPtr DataPtr { get { return this._dataPtr; } }


            private IntPtr _dataPtr = IntPtr.Zero;
            private System.Runtime.InteropServices.GCHandle _dataGch;

            /// <summary>
            /// Bounded by the number of valid entries rather than the capacity, so ReadNext on a
            /// writer reaches only slots already written.
            /// </summary>
            public bool CurrentIndexAvailable { get { return (this._currentEntryIndex >= 0) && (this._currentEntryIndex < this._availableTotalNumberOfEntries); } }
            public bool IndexAvailable(UInt32 index) { return (index >= 0) && (index < this._availableTotalNumberOfEntries); }


            /// <summary>
            /// Pins the caller's array as the buffer; with this constructor the capacity and entry
            /// size keep their default of zero.
            /// </summary>
            public EntriesData(byte[] array)
            {
                this.indexEntries = array;

                this.TryLock();
            }

            /// <summary>
            /// Allocates capacity × current entry size, e.g. 1000 × 50 = 50,000 bytes, and pins the
            /// buffer.
            /// </summary>
            public EntriesData(UInt32 aMaxNumberOfEntries)
            {
                this.maxNumberOfEntries = aMaxNumberOfEntries;
                this.indexFileEntrySize = EntryData.indexFileCurrentVersionEntrySize;

                this.indexEntries = new byte[this.maxNumberOfEntries * this.indexFileEntrySize];

                this.TryLock();
            }

            /// <summary>
            /// Used by the read constructor with the entry size stored in the file, which Read then
            /// requires to match exactly.
            /// </summary>
            public EntriesData(UInt32 aMaxNumberOfEntries, UInt32 aIndexFileEntrySize)
            {
                this.maxNumberOfEntries = aMaxNumberOfEntries;
                this.indexFileEntrySize = aIndexFileEntrySize;

                this.indexEntries = new byte[this.maxNumberOfEntries * this.indexFileEntrySize];

                this.TryLock();
            }

            /// <summary>
            /// Loads all entries with one read from the current file position, sets the valid count
            /// and classifies each entry through Scan. Zero entries return at once without a read,
            /// leaving every counter at zero.
            /// </summary>
            unsafe protected internal UInt32 Read(int hFile, UInt64 totalNumberOfEntries, UInt32 entrySize)
            {
                UInt32 numberOfBytesRead;
                bool result;

                // Entry count times entry size, e.g. 8 × 50 = 400 bytes.
                UInt32 numberOfBytesToRead = (UInt32)(totalNumberOfEntries * entrySize);

                if (numberOfBytesToRead == 0)
                    return 0;

                // GetData decodes 42 bytes per entry, so a smaller size is refused; the size must
                // also equal the one the buffer was allocated with.
                if (entrySize < EntryData.indexFileCurrentVersionEntryDataSize || entrySize != this.indexFileEntrySize)
                {
                    throw new Exception(String.Format("Entry size {0} of index file is invalid.", entrySize));
                }

                if (this.indexEntries.LongLength < numberOfBytesToRead)
                {
                    throw new Exception(String.Format("Not enough memory reserved to read {0} entries of size {1}. Need {2} bytes but available only {3} bytes.", totalNumberOfEntries, entrySize, numberOfBytesToRead, this.indexEntries.LongLength));
                }

                // reset "current index", otherwise the scan will not work...
                this._currentEntryIndex = 0;

                result = Kernel32.ReadFile(hFile, this._dataPtr, numberOfBytesToRead, out numberOfBytesRead, IntPtr.Zero);

                if (!result || numberOfBytesRead != (totalNumberOfEntries * entrySize))
                    throw new Exception("Read index file entries failed: not all data are successfully read!");

                // Set before Scan because ReadNext stops at this count.
                this._availableTotalNumberOfEntries = totalNumberOfEntries;

                this.Scan();

                return numberOfBytesRead;
            }

            /// <summary>
            /// Walks every valid entry with a temporary EntryData and requires each stored entry
            /// number to equal its slot position. References and defects are counted by
            /// IsReference. The position is reset before and after the walk so later ReadNext calls
            /// start at slot 0.
            /// </summary>
            private void Scan()
            {
                this._availableNumberOfReferenceEntries = 0; this._availableNumberOfDefectEntries = 0;

                this.MoveToFirst();

                EntryData dataEntry = new EntryData(this);
                UInt64 entryIndex = 0;

                while (dataEntry.ReadNext())
                {
                    if (dataEntry.CurrentEntryNumber != entryIndex)
                        throw new Exception("Inconsistence detected during scan of index file: entry number does not mach expected number.");

                    if (dataEntry.IsReference)
                        ++this._availableNumberOfReferenceEntries;
                    else
                        ++this._availableNumberOfDefectEntries;

                    ++entryIndex;
                }

                this.MoveToFirst();

            }


            protected internal void MoveToFirst()
            {
                this._currentEntryIndex = 0;
            }

            /// <summary>
            /// Throws only when the index is already at or past the capacity, so the index itself
            /// can reach the capacity, e.g. 3 with capacity 3, and SetData then rejects that slot.
            /// </summary>
            protected internal void MoveNext()
            {
                if (this._currentEntryIndex >= this.maxNumberOfEntries)
                    throw new Exception("Max number of entries for index file reached.");

                ++this._currentEntryIndex;
            }

            /// <summary>
            /// Writing calls this once per entry and then one of the two type counters.
            /// </summary>
            protected internal void IncrementAvailableTotalEntries()
            {
                if (this._availableTotalNumberOfEntries >= this.maxNumberOfEntries)
                    throw new Exception("Max number of entries for index file reached.");

                ++this._availableTotalNumberOfEntries;
            }

            /// <summary>
            /// Checks the sum of reference and defect counts against the capacity, so both types
            /// draw on the same pool of slots.
            /// </summary>
            protected internal void IncrementAvailableReferenceEntries()
            {
                if (this._availableNumberOfReferenceEntries + this._availableNumberOfDefectEntries >= this.maxNumberOfEntries)
                    throw new Exception("Max number of reference entries for index file reached.");

                ++this._availableNumberOfReferenceEntries;
            }

            protected internal void IncrementAvailableDefectEntries()
            {
                if (this._availableNumberOfReferenceEntries + this._availableNumberOfDefectEntries >= this.maxNumberOfEntries)
                    throw new Exception("Max number of reference defect for index file reached.");

                ++this._availableNumberOfDefectEntries;
            }

            #region Private methods
            /// <summary>
            /// Same single pinning as in HeaderData: the pointer check makes a repeated call a
            /// no-op.
            /// </summary>
            private void TryLock()
            {
                if (this._dataPtr == IntPtr.Zero)
                {
                    this._dataGch = System.Runtime.InteropServices.GCHandle.Alloc(this.indexEntries, System.Runtime.InteropServices.GCHandleType.Pinned);
                    this._dataPtr = this._dataGch.AddrOfPinnedObject();
                }
            }

            /// <summary>
            /// Frees the pin and clears DataPtr, which EntryData then can no longer use.
            /// </summary>
            private void TryUnlock()
            {
                if (this._dataPtr != IntPtr.Zero)
                {
                    this._dataGch.Free();
                    this._dataPtr = IntPtr.Zero;
                }
            }
            #endregion Private methods
        }
        #endregion EntriesData

        #region EntryData
        /// <summary>
        /// Cursor over one slot of an EntriesData buffer. SetData encodes fields into the slot at
        /// the current index, Write sends that slot to a file, and ReadNext or GotoAndRead decode a
        /// slot back into the fields. It holds no buffer of its own.
        /// </summary>
        public class EntryData
        {
            private readonly EntriesData dataEntries;

            private nqDefectFileEntryType currentEntryType;
            protected internal UInt64 currentEntryNumber;
            protected internal UInt64 currentProcessedLine;
            protected internal UInt64 currentRepeatNumber;
            protected internal UInt64 defectFilmPosition;
            protected internal UInt32 defectiveLanes; // reference scans have value 0x00000000
            private UInt32 referenceEntryNumber; // this field is the link to the reference scan
            /// <summary>
            /// Address of the slot at the current index, e.g. index 3 with 50-byte entries is 150
            /// bytes past the buffer start. It is computed on each use, so it follows MoveNext.
            /// </summary>
            private IntPtr dataPtr { get { return this.dataEntries.DataPtr + (int)(this.dataEntries.CurrentEntryIndex * this.indexFileEntrySize); } }

            public readonly UInt32 indexFileEntrySize = EntryData.indexFileCurrentVersionEntrySize;

            #region Entry Consts
            public const UInt32 noDefectiveLanes = 0x00000000;
            public const int indexFileCurrentVersionEntryDataSize = 2 + 5 * 8; // EntryNumber(Long), EntryType(Short), LineNumber, RepeatNumber, DefectFilmPosition, ReferenceEntry(Int)&Lanes(Int)
            public const int indexFileCurrentVersionEntryReservedLong = 1;
            /// <summary>
            /// 42 data bytes plus one reserved 64-bit word give 50 bytes per entry.
            /// </summary>
            public const int indexFileCurrentVersionEntrySize = indexFileCurrentVersionEntryDataSize + indexFileCurrentVersionEntryReservedLong * 8;
            #endregion Entry Consts

            /// <summary>
            /// Takes the entry size from the buffer so slot addresses match the layout the buffer
            /// was sized for.
            /// </summary>
            public EntryData(EntriesData aEntries)
            {
                this.dataEntries = aEntries;

                this.indexFileEntrySize = aEntries.indexFileEntrySize;
            }

            public UInt64 CurrentEntryNumber { get { return this.currentEntryNumber; } }
            public UInt32 CurrentReferenceNumber { get { return this.referenceEntryNumber; } }
            /// <summary>
            /// Classified from the link and lane fields, not from the stored type: an entry counts
            /// as a reference when it links to itself and has no defective lanes. Scan uses this
            /// for its counts.
            /// </summary>
            public bool IsReference { get { return this.referenceEntryNumber == this.currentEntryNumber && this.defectiveLanes == EntryData.noDefectiveLanes; } }
            public nqDefectFileEntryType Type { get { return this.currentEntryType; } }
            public UInt64 DefectFilmPosition { get { return this.defectFilmPosition; } }

            /// <summary>
            /// Encodes into the slot at the current index: entry number (8 bytes), type (2),
            /// processed line, repeat number and film position (8 each), packed link and lanes (8),
            /// and the reserved word (8), 50 bytes in all. The entry number is the slot index,
            /// which Scan later checks. It only fills memory, so Write has to follow before the
            /// index moves.
            /// </summary>
            unsafe protected internal void SetData(nqDefectFileEntryType aCurrentEntryType, UInt64 aCurrentProcessedLine, UInt64 aCurrentRepeatNumber, UInt64 aDefectFilmPosition, UInt32 aDefectiveLanes, UInt32 aReferenceEntryNumber)
            {
                // The slot must lie inside the allocated buffer before anything is written to it.
                if (!this.dataEntries.CurrentSlotInBuffer)
                    throw new Exception("Max number of entries for index file reached.");
                this.currentEntryNumber = this.dataEntries.CurrentEntryIndex;
				
				this.currentEntryType = aCurrentEntryType;
                this.currentProcessedLine = aCurrentProcessedLine;
                this.currentRepeatNumber = aCurrentRepeatNumber;
                this.defectiveLanes = aDefectiveLanes;
                this.defectFilmPosition = aDefectFilmPosition;
                this.referenceEntryNumber = aReferenceEntryNumber;

                {
                    UInt64 *valPtr = (UInt64 *)this.dataPtr; *valPtr++ = this.currentEntryNumber;
                    *((ushort*)valPtr) = (ushort)aCurrentEntryType; valPtr = (UInt64*)((ushort*)valPtr + 1); // the type of entry: reference or defect
                    *valPtr++ = this.currentProcessedLine;
                    *valPtr++ = this.currentRepeatNumber;
                    *valPtr++ = this.defectFilmPosition;
                    // Link in the upper 32 bits and lanes in the lower, e.g. link 4 and lanes 440
                    // give 0x00000004000001B8.
                    UInt64 referenceEntryNrLanes = ((UInt64)this.referenceEntryNumber << 32) | this.defectiveLanes;
                    *valPtr++ = referenceEntryNrLanes; // the reference entry number and the defective lanes

                    for (int i = 0; i < indexFileCurrentVersionEntryReservedLong; ++i)
                    {
                        *valPtr++ = 0;
                    }
                }
            }

            /// <summary>
            /// Appends the 50 bytes of the current slot at the file position and throws unless all
            /// were written. The caller adds the returned count to the header's total size.
            /// </summary>
            unsafe protected internal UInt32 Write(int hFile)
            {
                UInt32 numberOfBytesWritten;

                bool result = Kernel32.WriteFile(hFile, this.dataPtr, (UInt32)EntryData.indexFileCurrentVersionEntrySize, out numberOfBytesWritten, IntPtr.Zero);

                if (!result || numberOfBytesWritten != (UInt32)EntryData.indexFileCurrentVersionEntrySize)
                    throw new Exception("Write index file entry failed: not all data are successfully written!");

                return numberOfBytesWritten;
            }

            /// <summary>
            /// Decodes the slot at the current index and advances; returns false once the index
            /// reaches the number of valid entries. The index lives in the shared EntriesData, so
            /// cursors on the same buffer advance one common position.
            /// </summary>
            public bool ReadNext()
            {
                if (!this.dataEntries.CurrentIndexAvailable)
                {
                    return false;
                }

                this.GetData(this.dataPtr);
                this.dataEntries.MoveNext();

                return true;
            }

            public bool GotoAndRead(UInt64 readIndex)
            {
                if (!this.dataEntries.IndexAvailable((UInt32)readIndex))
                {
                    return false;
                }

                // Computes the slot address directly, e.g. index 2 with 50-byte entries starts at
                // byte 100, so the shared slot position is left as it is.
                IntPtr indexOffset = this.dataEntries.DataPtr + ((int)readIndex * (int)this.indexFileEntrySize);

                this.GetData(indexOffset);

                return true;
            }

            /// <summary>
            /// Reads the same fixed offsets SetData writes; the reserved word is not read.
            /// </summary>
            unsafe private void GetData(IntPtr dataPtr)
            {
                {
                    UInt64 *valPtr = (UInt64 *)dataPtr;
                    this.currentEntryNumber = *valPtr++;
                    this.currentEntryType = (nqDefectFileEntryType) (*((ushort*)valPtr)); valPtr = (UInt64*)((ushort*)valPtr + 1); // the type of entry: reference or defect
                    this.currentProcessedLine = *valPtr++;
                    this.currentRepeatNumber = *valPtr++;
                    this.defectFilmPosition = *valPtr++;
                    UInt64 referenceEntryNrLanes = *valPtr++; // the reference entry number and the defective lanes

                    // Lanes come from the lower 32 bits and the link from the upper, reversing the
                    // packing done in SetData.
                    this.defectiveLanes = (UInt32)(referenceEntryNrLanes & 0xFFFFFFFF);
                    this.referenceEntryNumber = (UInt32)(referenceEntryNrLanes >> 32); 
                }
            }
        }
        #endregion EntryData

    }
}
