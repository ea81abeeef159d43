/*
 * Declares the SystemEvents flags and the event hub that carries system-wide notifications between
 * parts of the program. Each Raise method invokes its event only when the event has subscribers,
 * so raising one with none attached does nothing. The traversing-camera events sit in a nested
 * object reached through TraversingCamera, whose internal raise methods are called by the property
 * setters in GD.TCProduction.
 */
using System;

namespace TubeBase
{
    /// <summary>
    /// Changes that controls report through their SystemEvents property.
    /// </summary>
    [Flags]
    public enum SystemEvents
    {
        /// <summary>
        /// None, Nothing and Never are aliases for the empty set. The other members are single bits
        /// that can be combined, for example DataChange | SettingsModified = 3.
        /// </summary>
        None = 0,
        Nothing = 0,
        Never = 0,
        DataChange = 1,
        SettingsModified = 2,
        LoggedOff = 4,
        ShowMessageBoxAndWriteToLog = 8,
        ExactlyOne_OnChanged = 16,
        OneOrMoreOrNone_OnTextChanged = 32,
        AllAccess = 64,
    }

    /// <summary>
    /// System-wide events (GD.SystemProvider).
    /// </summary>
    public partial class nqSystemProvider
    {
        public partial class nqTraversingCameraEvents
        {
            public event Action NumberOfReferenceImagesTakenSinceLastProgramResetChanged, ImageStabilizationEnabledChanged, ImageStabilizationRegistrationQualityChanged, ImageStabilizationRegistrationYChanged;
            public event Action SyncLedsCalibrationCompleteEvent, SyncLedsRefreshThresholdsOnlyChanged, SyncLedsStateChanged;
            public event Action<double> DifferenceBetweenRealAndDesiredTriggerPositionChanged;
            public event Action<bool, int> SendTriggerOffset;

            internal void RaiseNumberOfReferenceImagesTakenSinceLastProgramResetChanged() => NumberOfReferenceImagesTakenSinceLastProgramResetChanged?.Invoke();
            internal void RaiseImageStabilizationEnabledChanged() => ImageStabilizationEnabledChanged?.Invoke();
            internal void RaiseSyncLedsRefreshThresholdsOnlyChanged() => SyncLedsRefreshThresholdsOnlyChanged?.Invoke();
        }

        public event Action ChangeRollMapAppearanceEvent, DeactivateInspectionAndDisableInspectionButtonEvent, DeactivateInspectionEvent, DiscardReferenceImageEvent,
            InspectionMethodChangedEvent, LicenseInterfaceInstalledEvent, UpdateInfosEvent;
        public event Action<bool> ToggleDebugButtons;
        /// <summary>Raised with the SystemEvents of a control whose value changed.</summary>
        public event Action<SystemEvents> SystemEventsRaised;

        /// <summary>
        /// Created once with the provider and has no setter, so handlers attached to it stay
        /// attached for as long as this provider object lives.
        /// </summary>
        public nqTraversingCameraEvents TraversingCamera { get; } = new nqTraversingCameraEvents();

        public void RaiseDiscardReferenceImageEvent() => DiscardReferenceImageEvent?.Invoke();
        public void RaiseInspectionMethodChangedEvent() => InspectionMethodChangedEvent?.Invoke();
        /// <summary>
        /// Passes the combined flags as one value, so a single call can report several changes at
        /// once.
        /// </summary>
        public void RaiseSystemEvents(SystemEvents systemEvents) => SystemEventsRaised?.Invoke(systemEvents);
        internal void RaiseChangeRollMapAppearanceEvent() => ChangeRollMapAppearanceEvent?.Invoke();
        internal void RaiseUpdateInfosEvent() => UpdateInfosEvent?.Invoke();
        internal void RaiseToggleDebugButtons(bool showButtons) => ToggleDebugButtons?.Invoke(showButtons);

        /// <summary>
        /// Stops the inspection; with disableButton the inspection button is disabled too.
        /// </summary>
        public void RaiseDeactivateInspectionEvent(bool disableButton)
        {
            // Exactly one of the two events is raised, so a handler of one never sees the other
            // case.
            if (disableButton)
                DeactivateInspectionAndDisableInspectionButtonEvent?.Invoke();
            else
                DeactivateInspectionEvent?.Invoke();
        }
    }
}
