/*
 * Declares an assembly-level attribute whose value joins two string constants, makes internal
 * members visible to the TubeScan.Tests assembly, and defines the shared contracts for the
 * roll-map controls. These contracts are close-action and notification enums, event delegate
 * signatures, presenter notification interfaces, and the state and configuration interfaces a
 * roll-map control exposes. The types hold no logic of their own.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

[assembly: TubeScanVersion(TubeScanVersionStruct.TubeScanVersion + TubeScanVersionStruct.TubeScanVersionExtension)]
[assembly: InternalsVisibleTo("TubeScan.Tests")]

/// <summary>
/// Holds only const fields. An attribute argument must be a compile-time constant, and joining two
/// const strings is still one.
/// </summary>
struct TubeScanVersionStruct
{
    internal const string TubeScanVersion = "4.5.9.6";
    internal const string TubeScanVersionExtension = "";
}

namespace TubeWpfControls
{
    using TubeWpfControls.RollMap;

    public enum CloseAction
    {
        ReallyClose, DrawIconized, OnlyHide,
        /// <summary>
        /// These aliases share the values of the first three members, so Close equals ReallyClose.
        /// A switch cannot list both as case labels, and ToString may return either name.
        /// </summary>
        Close = ReallyClose, Minimize = DrawIconized, Collapse = OnlyHide
    }

    public delegate void ReleaseEventHandler();
    public delegate void SelectionEventHandler(SelectionEventArgs e);
    /// <summary>
    /// Reports the lane, the position along the roll and the storage index of the clicked defect.
    /// DataStorageSelectionEventHandler carries only the storage index.
    /// </summary>
    public delegate void DefectSelectionEventHandler(int lane, double defectPosition, int storageIndex);
    public delegate void DataStorageSelectionEventHandler(int storageIndex);
    public delegate void DefectFocusEventHandler(int lane, double defectPosition);
    public delegate void FreezeEventHandler(bool isFrozen);

    public interface IWpfRollMapPropertyChanged
    {
        event Action PropertyChanged;
    }

    /// <summary>
    /// Passed to nqIDefectsPresenter.NotifyUpdate. The last four values are named like the four
    /// worker methods of IHasSyncBackgroundWorker.
    /// </summary>
    public enum NotifyAction
    {
        Invalidate,
        UpdateMaximum,
        StopBackgroundWorker, StartBackgroundWorker, PauseBackgroundWorker, ResumeBackgroundWorker
    }

    /// <summary> Schnittstelle für die Menge von Chars in der RollMap.
    /// </summary>
    public interface nqIDefectsPresenter
    {
        /// <summary>
        /// Notification that the presenter has new data available.
        /// </summary>
        void NotifyUpdate(NotifyAction aNotifyAction);
    }

    /// <summary>
    /// This interface provides notification methods to inform its implementers
    /// on changes in a sorted list of nqRollMapMarker, so if the presenter
    /// provides markers per data reader's get-marker methods the collection need
    /// not to rebuilt fully in reverse direction.
    /// </summary>
    public interface nqIDefectBookmarksPresenter
    {
        void NotifyUpdate(bool aReverseDirection);
    }

    public interface IWpfRollMapControlState
    {
        double DefectSize { get; }
        double VirtualWidth { get; }
        double hsMaximum { get; }
        double XScaleFactor { get; }
        double Maximum { get; }
        double Minimum { get; }
    }

    /// <summary>
    /// Inherits the general PropertyChanged event and adds separate events for brush, font, focus,
    /// click and release changes.
    /// </summary>
    public interface IWpfRollMapControlConfiguraion : IWpfRollMapPropertyChanged
    {
        #region (IRollMapConfiguration)

        RollMap.LaneArrangement LaneArrangement { get; set; }
        RollMap.RollDirection RollDirection { get; set; }
        int ActiveLanes { get; set; }
        int ReservedChars { get; set; }
        int MaxDefectVisualWidth { get; set; }
        int MinDefectVisualWidth { get; set; }
        int MaxDefectVirtualWidth { get; set; }
        int MinDefectVirtualWidth { get; set; }
        int MinChars { get; set; }

        #endregion

        double Position { get; }
        double LaneHeight { get; set; }
        double LaneSpace { get; set; }
        double InnerMargin { get; set; }
        double TickTextSpace { get; set; }
        FontFamily ScaleTextFontFamily { get; set; }
        /// <summary>
        /// Style, weight and stretch can only be read here, while the font family and size can also
        /// be set.
        /// </summary>
        FontStyle ScaleTextFontStyle { get; }
        FontWeight ScaleTextFontWeight { get; }
        FontStretch ScaleTextFontStretch { get; }
        double ScaleTextFontSize { get; set; }

        nqRollMapMarkerCollection Markers { get; }
        double laneStart { get; }
        double laneStop { get; }
        double topTextOffset { get; }
        double bottomTextOffset { get; }
        double rollMapHeight { get; }

        Brush Fill { get; set; }
        Brush DefectBrush { get; set; }
        Brush Lane { get; set; }
        Brush HoverBrush { get; set; }
        Brush SelectedBrush { get; set; }

        event Action DefectBrushChanged;
        event Action LaneBrushChanged;
        event Action FontChanged;
        event Action HoverBrushChanged;
        event Action SelectedBrushChanged;
        event DefectFocusEventHandler DefectFocused;
        event DefectSelectionEventHandler DefectClicked;
        event ReleaseEventHandler EvtReleased;

        /// <summary>
        /// The same names, types and accessors appear on nqWPFSelectionCanvas. There the dragging
        /// state reads true only while a drag is running and dragging zoom is enabled.
        /// </summary>
        bool IsDraggingSelectionRect { get; }
        bool IsDraggingZoomEnabled { get; set; }
    }
}

namespace TubeWpfControls.RollMap
{
    public enum nqWPFTicksPlacement
    {
        Top,
        Bottom,
        /// <summary>
        /// Both and None extend the Top and Bottom choices for where ticks are placed.
        /// </summary>
        Both,
        None
    };
    
    /// <summary>
    /// Implementers expose their worker and the four start, stop, pause and resume operations.
    /// </summary>
    public interface IHasSyncBackgroundWorker
    {
        SyncBackgroundWorker backgroundWorker { get; }
        void StopWorker();
        void StartWorker();
        void PauseWorker();
        void ResumeWorker();
    }
}
