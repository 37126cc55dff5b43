/*
 * Declares managed COM interop views of Windows Task Scheduler 2.0 objects: an executable action,
 * idle settings, and idle, logon and monthly day-of-week triggers. Each interface is marked
 * ComImport with a fixed GUID, so the runtime binds it to the native interface with that IID
 * rather than to a managed implementation, and callers get instances by casting the scheduler's
 * own objects. Every accessor is an InternalCall stub that the runtime forwards to COM, with
 * strings marshaled as BSTRs. Calls go through the vtable by position, so the declaration order
 * inside each interface must match the native layout.
 */
namespace TaskScheduler
{
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Action that starts a program. Id and Type repeat the IAction members and come first because
    /// a ComImport interface does not inherit its base's vtable slots, so the base members must be
    /// redeclared, in the base's order, ahead of the derived ones.
    /// </summary>
    [ComImport, Guid("4C3D624D-FD6B-49A3-B9B7-09CB3CD3F047"), TypeLibType((short) 0x10c0)]
    public interface IExecAction : IAction
    {
        [DispId(1)]
        string Id { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Only a getter is declared, so the action kind is fixed by the native object and cannot
        /// be set through this view.
        /// </summary>
        [DispId(2)]
        _TASK_ACTION_TYPE Type { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(10)]
        string Path { [return: MarshalAs(UnmanagedType.BStr)] [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(10), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(11)]
        string Arguments { [return: MarshalAs(UnmanagedType.BStr)] [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(11), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(12)]
        string WorkingDirectory { [return: MarshalAs(UnmanagedType.BStr)] [DispId(12), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(12), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Idle conditions. Unlike the trigger interfaces below, it declares no base, so its four
    /// members make up its whole layout after the standard dispatch methods.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10c0), Guid("84594461-0053-4342-A8FD-088FABF11F32")]
    public interface IIdleSettings
    {
        /// <summary>
        /// IdleDuration and WaitTimeout are duration strings in the scheduler's ISO 8601 form, such
        /// as "PT10M" for ten minutes, not TimeSpan values, so callers must format them before
        /// assigning.
        /// </summary>
        [DispId(1)]
        string IdleDuration { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(2)]
        string WaitTimeout { [return: MarshalAs(UnmanagedType.BStr)] [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// By default, COM interop marshals these booleans as VARIANT_BOOL; the [In] on each setter
        /// only marks the direction of the value.
        /// </summary>
        [DispId(3)]
        bool StopOnIdleEnd { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(4)]
        bool RestartOnIdle { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Idle trigger that adds nothing beyond the seven ITrigger members, redeclared here in
    /// ITrigger's order so that each call lands in the right native slot.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10c0), Guid("D537D2B0-9FB3-4D34-9739-1FF5CE7B1EF3")]
    public interface IIdleTrigger : ITrigger
    {
        [DispId(1)]
        _TASK_TRIGGER_TYPE2 Type { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(2)]
        string Id { [return: MarshalAs(UnmanagedType.BStr)] [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Repetition is passed as a COM interface pointer rather than as a string, and the getter
        /// returns a runtime-callable wrapper around the native repetition object.
        /// </summary>
        [DispId(3)]
        IRepetitionPattern Repetition { [return: MarshalAs(UnmanagedType.Interface)] [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// ExecutionTimeLimit is a duration string like those on IIdleSettings, while StartBoundary
        /// and EndBoundary are date-time strings. None of them is parsed or checked on the managed
        /// side.
        /// </summary>
        [DispId(4)]
        string ExecutionTimeLimit { [return: MarshalAs(UnmanagedType.BStr)] [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(5)]
        string StartBoundary { [return: MarshalAs(UnmanagedType.BStr)] [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(6)]
        string EndBoundary { [return: MarshalAs(UnmanagedType.BStr)] [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(7)]
        bool Enabled { [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Logon trigger. The seven shared trigger members come first, then its own Delay and UserId,
    /// whose DispIds 20 and 0x15 (21) use the trigger-specific numbering rather than continuing
    /// from 7.
    /// </summary>
    [ComImport, Guid("72DADE38-FAE4-4B3E-BAF4-5D009AF02B1C"), TypeLibType((short) 0x10c0)]
    public interface ILogonTrigger : ITrigger
    {
        [DispId(1)]
        _TASK_TRIGGER_TYPE2 Type { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(2)]
        string Id { [return: MarshalAs(UnmanagedType.BStr)] [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(3)]
        IRepetitionPattern Repetition { [return: MarshalAs(UnmanagedType.Interface)] [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(4)]
        string ExecutionTimeLimit { [return: MarshalAs(UnmanagedType.BStr)] [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(5)]
        string StartBoundary { [return: MarshalAs(UnmanagedType.BStr)] [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(6)]
        string EndBoundary { [return: MarshalAs(UnmanagedType.BStr)] [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(7)]
        bool Enabled { [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(20)]
        string Delay { [return: MarshalAs(UnmanagedType.BStr)] [DispId(20), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(20), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// UserId is a plain BSTR, so whatever account string is assigned goes to the native object
        /// with no checking here.
        /// </summary>
        [DispId(0x15)]
        string UserId { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Monthly trigger keyed on a weekday within chosen weeks and months. Its own members follow
    /// the shared ones in native order, which puts RandomDelay last even though its DispId 20 is
    /// lower than the 0x19 to 0x1c of the members before it.
    /// </summary>
    [ComImport, TypeLibType((short) 0x10c0), Guid("77D025A3-90FA-43AA-B52E-CDA5499B946A")]
    public interface IMonthlyDOWTrigger : ITrigger
    {
        [DispId(1)]
        _TASK_TRIGGER_TYPE2 Type { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(2)]
        string Id { [return: MarshalAs(UnmanagedType.BStr)] [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(3)]
        IRepetitionPattern Repetition { [return: MarshalAs(UnmanagedType.Interface)] [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(4)]
        string ExecutionTimeLimit { [return: MarshalAs(UnmanagedType.BStr)] [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(5)]
        string StartBoundary { [return: MarshalAs(UnmanagedType.BStr)] [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(6)]
        string EndBoundary { [return: MarshalAs(UnmanagedType.BStr)] [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(7)]
        bool Enabled { [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Bit mask with one bit per weekday, starting with Sunday = 0x01. Monday and Friday
        /// together give 0x02 | 0x20 = 0x22.
        /// </summary>
        [DispId(0x19)]
        short DaysOfWeek { [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// One bit per week, from the first week = 0x01 to the fourth = 0x08. The last week is
        /// chosen through RunOnLastWeekOfMonth, not through a fifth bit.
        /// </summary>
        [DispId(0x1a)]
        short WeeksOfMonth { [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// One bit per month, from January = 0x01 to December = 0x800. All twelve bits set gives
        /// 0xFFF = 4095, which fits in the signed short.
        /// </summary>
        [DispId(0x1b)]
        short MonthsOfYear { [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x1b), MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x1c)]
        bool RunOnLastWeekOfMonth { [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Duration string in the same form as the idle settings. Its DispId 20 is numerically
        /// equal to ILogonTrigger.Delay, which does no harm because each interface has its own
        /// dispatch table.
        /// </summary>
        [DispId(20)]
        string RandomDelay { [return: MarshalAs(UnmanagedType.BStr)] [DispId(20), MethodImpl(MethodImplOptions.InternalCall)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(20), MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
