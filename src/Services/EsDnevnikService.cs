/*
 * Talks to the e-Dnevnik site over one HttpClient, whose base address an environment variable can
 * replace. LoginAsync posts the login form, and each Get method fetches a JSON path for a student
 * and has Json.NET turn it into models. The student requests rely on the session that a successful
 * LoginAsync leaves in the client.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using LormeVex.EsDnevnikMob.Models;
using Newtonsoft.Json;

namespace LormeVex.EsDnevnikMob.Services
{
    public class EsDnevnikService : IEsDnevnikService
    {
        // The handler keeps the session's cookie.
        private readonly HttpClient _client = new HttpClient
        {
            BaseAddress = new Uri(Environment.GetEnvironmentVariable("ESDNEVNIK_URL") ?? "https://moj.esdnevnik.rs")
        };

        public async Task<bool> LoginAsync(string username, string password)
        {
            var form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["username"] = username ?? string.Empty,
                ["password"] = password ?? string.Empty
            });
            var response = await _client.PostAsync("api/login", form);
            // Only the status code decides the result: any 2xx status is success, and a refused
            // login returns false instead of throwing. A network failure still throws from
            // PostAsync.
            return response.IsSuccessStatusCode;
        }

        public Task<List<Student>> GetStudentsAsync()
        {
            return GetAsync<List<Student>>("api/students");
        }

        public Task<List<CourseGrades>> GetGradesAsync(int studentId)
        {
            return GetAsync<List<CourseGrades>>($"api/students/{studentId}/grades");
        }

        public Task<List<CourseAbsences>> GetAbsencesAsync(int studentId)
        {
            return GetAsync<List<CourseAbsences>>($"api/students/{studentId}/absences");
        }

        public Task<List<TimeLineEvent>> GetTimeLineAsync(int studentId, int page)
        {
            // The page number is sent as given; StudentPageViewModel starts at 1 and counts up.
            return GetAsync<List<TimeLineEvent>>($"api/students/{studentId}/timeline?page={page}");
        }

        private async Task<T> GetAsync<T>(string path)
        {
            // GetStringAsync throws HttpRequestException on a non-success status instead of
            // returning data, and a body of JSON null deserialises to null.
            return JsonConvert.DeserializeObject<T>(await _client.GetStringAsync(path));
        }
    }
}
