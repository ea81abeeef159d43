/*
 * A plain data holder pairing a defect position with a storage index.
 */
using System;
using System.Windows.Markup;

namespace TubeWpfControls.RollMap
{
    public class nqLaneError
    {
        public Double DefectPosition;
        public Int32 StorageIndex;
    }
}
