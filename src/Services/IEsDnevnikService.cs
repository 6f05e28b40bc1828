using System.Collections.Generic;
using System.Threading.Tasks;
using LormeVex.EsDnevnikMob.Models;

namespace LormeVex.EsDnevnikMob.Services
{
    public interface IEsDnevnikService
    {
        /// <summary>
        /// Logs in and keeps the session; false when the site refuses the username and password.
        /// </summary>
        Task<bool> LoginAsync(string username, string password);

        Task<List<Student>> GetStudentsAsync();

        Task<List<CourseGrades>> GetGradesAsync(int studentId);

        Task<List<CourseAbsences>> GetAbsencesAsync(int studentId);

        /// <summary>
        /// One page of the student's timeline, newest first; empty when none is left.
        /// </summary>
        Task<List<TimeLineEvent>> GetTimeLineAsync(int studentId, int page);
    }
}
