using System;
using System.Collections.Concurrent;
using System.Threading;
using TubeRecorder.DefectFile;
using TubeWpfControls;

namespace TubeBase
{
    /// <summary>
    /// The roll map's side of the defect storage. A defect selected on the roll map is read on
    /// this class's thread into GD.Memory's roll map buffers (image, defect mask, reference), and
    /// a FreezeTask with its registration asks the data processing to show it. With
    /// showStoredDefects, the defect entries already stored become markers on their lanes at
    /// their repeats.
    /// </summary>
    public class nqDynamicRollMapProcessingClass : IDisposable
    {
        private readonly nqDefectFile defectFile;
        private readonly BlockingCollection<int> selections = new BlockingCollection<int>();
        private readonly Thread thread;

        public nqDynamicRollMapProcessingClass(nqDefectFile aDefectFile, bool showStoredDefects)
        {
            defectFile = aDefectFile;
            if (showStoredDefects)
                ShowStoredDefects();
            thread = new Thread(Run) { IsBackground = true, Name = "Dynamic roll map processing" };
            thread.Start();
        }

        public void SelectDefectStorage(int aDefectStorageIndex) => selections.Add(aDefectStorageIndex);

        private void ShowStoredDefects()
        {
            nqDefectsProvider provider = nqDefectsProvider.Instance;
            for (ulong i = 0; defectFile.ReadIndexEntry(i, out _, out ulong repeat, out uint lanes); i++)
            {
                long step = (long)repeat - (long)provider.Position;
                if (step > 0)
                    provider.rmwNextMax(false, step);
                for (int lane = 0; lane < 32; lane++)
                    if ((lanes & 1u << lane) != 0)
                        provider.rmwAddCurrentDefect(lane + 1, (int)i);
            }
        }

        private void Run()
        {
            foreach (int index in selections.GetConsumingEnumerable())
            {
                if (defectFile.ReadDefectImages((ulong)index, GD.Memory.mRollMapDefectImageBuffer, GD.Memory.mRollMapDefectMaskBuffer, GD.Memory.mRollMapDefectReferenceBuffer,
                                                out int regX, out int regY, out double regQuality))
                    nqTask.ConcurrentTasks.Add(new nqTask(nqTaskType.FreezeTask) { RegX = regX, RegY = regY, RegQuality = regQuality, DataLine = index });
            }
        }

        public void Dispose()
        {
            selections.CompleteAdding();
            thread.Join();
        }
    }
}
