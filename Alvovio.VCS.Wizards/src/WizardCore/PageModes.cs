namespace Alvovio.VCS.Wizards.WizardCore
{
    /// <summary>
    /// Service group options of the wizard; Edit is the ServiceGroupModeOption of stepData
    /// when an existing group is edited.
    /// </summary>
    public class Options
    {
        public enum ServiceGroupMode
        {
            Edit = 1
        }
    }

    /// <summary>
    /// States of a monitored resource; the values are the image indices of the instance
    /// selection page (0 and 1 offline, 2 online, 3 not configured).
    /// </summary>
    public class DataItem
    {
        public enum MonitorMode
        {
            ONLINE = 2,
            NOTCONFIGURED = 3
        }
    }
}
