// Stands in for the task-schedule status of PTV's database model (PTV.Database.Model), which
// is not available here: only the enum the scheduler overview page reads, with the status
// numbers the scheduled-task rows carry (0 not active .. 3 expired).
namespace PTV.Database.Model
{
    public static class TaskScheduleStatus
    {
        public enum eTaskScheduleStatus
        {
            NotActive = 0,
            ActiveNotRunning = 1,
            ActiveRunning = 2,
            Expired = 3
        }
    }
}
