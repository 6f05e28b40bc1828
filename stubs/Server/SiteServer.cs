// Stand-in for the e-diary web site, which can't be reached here: on the address given at its start it serves
// the accounts, students, grades, absences and activities of data.json to the app's service.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace LormeVex.EsDnevnikMob.Server
{
    public static class SiteServer
    {
        private const int TimeLinePageSize = 5;
        private static readonly string[] AbsenceStatuses = { null, "оправдан", "нерегулисан", "неоправдан" };
        private static readonly string[] ActivityTypes = { "остало", "писмени задатак", "контролни задатак", "домаћи задатак" };

        public static void Main(string[] args)
        {
            var site = Start(args.Length > 0 ? args[0] : "http://127.0.0.1:5080");
            Console.WriteLine("site: " + site.Urls.First());
            site.WaitForShutdown();
        }

        public static WebApplication Start(string url)
        {
            var data = JsonNode.Parse(typeof(SiteServer).Assembly.GetManifestResourceStream("data.json"));
            var sessions = new ConcurrentDictionary<string, JsonNode>();
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls(url);
            var site = builder.Build();

            JsonNode Account(HttpContext context) =>
                sessions.TryGetValue(context.Request.Cookies["session"] ?? string.Empty, out var account) ? account : null;

            IEnumerable<JsonNode> Students(JsonNode account) =>
                data["students"].AsArray().Where(s => account["students"].AsArray().Any(id => (int)id == (int)s["id"]));

            IResult Reply(HttpContext context, int id, Func<JsonNode, object> reply)
            {
                var account = Account(context);
                var student = account == null ? null : Students(account).FirstOrDefault(s => (int)s["id"] == id);
                return student == null ? Results.NotFound() : Results.Json(reply(student));
            }

            site.MapPost("/api/login", async (HttpContext context) =>
            {
                var form = await context.Request.ReadFormAsync();
                var account = data["accounts"].AsArray().FirstOrDefault(a =>
                    (string)a["username"] == form["username"] && (string)a["password"] == form["password"]);
                if (account == null)
                {
                    return Results.Unauthorized();
                }
                var session = Guid.NewGuid().ToString();
                sessions[session] = account;
                context.Response.Cookies.Append("session", session);
                return Results.Ok();
            });

            site.MapGet("/api/students", (HttpContext context) =>
            {
                var account = Account(context);
                return account == null ? Results.Unauthorized() : Results.Json(Students(account).Select(s => new
                {
                    id = s["id"],
                    fullName = s["fullName"],
                    jmbg = s["jmbg"],
                    gender = s["gender"],
                    currentSchool = new { schoolName = s["schoolName"] }
                }));
            });

            site.MapGet("/api/students/{id}/grades", (HttpContext context, int id) => Reply(context, id, student =>
                student["courses"].AsArray().Select(course =>
                {
                    var grades = student["grades"].AsArray().Where(g => (string)g["course"] == (string)course["name"]).ToList();
                    var numbers = grades.Where(g => g["final"] == null)
                                        .Select(g => int.TryParse((string)g["value"], out var number) ? number : 0)
                                        .Where(n => n > 0).ToList();
                    return new
                    {
                        course = course["name"],
                        isNumerical = course["numerical"],
                        final = course["final"],
                        averageTotal = numbers.Count == 0 ? (double?)null : Math.Round(numbers.Average(), 2),
                        parts = new { part1 = Part(grades, 1), part2 = Part(grades, 2) }
                    };
                })));

            site.MapGet("/api/students/{id}/absences", (HttpContext context, int id) => Reply(context, id, student =>
                student["absences"].AsArray().GroupBy(a => (string)a["course"]).Select(course => new
                {
                    name = course.Key,
                    absentStatuses = new
                    {
                        justified = Absents(course, 1),
                        unregulated = Absents(course, 2),
                        unjustified = Absents(course, 3)
                    }
                })));

            site.MapGet("/api/students/{id}/timeline", (HttpContext context, int id, int page) => Reply(context, id, student =>
                student["grades"].AsArray().Select(g => ((string)g["date"], (object)new
                {
                    type = g["final"] == null ? "grade" : "final",
                    date = g["date"],
                    course = g["course"],
                    note = g["note"],
                    grade = new { value = g["value"] }
                }))
                .Concat(student["absences"].AsArray().Select(a => ((string)a["date"], Absence(a))))
                .Concat(student["activities"].AsArray().Select(a => ((string)a["date"], (object)new
                {
                    type = "activity",
                    date = a["date"],
                    course = a["course"],
                    note = a["note"],
                    activityType = a["type"],
                    activityTypeText = ActivityTypes[(int)a["type"]]
                })))
                .OrderByDescending(e => e.Item1)
                .Skip((page - 1) * TimeLinePageSize).Take(TimeLinePageSize)
                .Select(e => e.Item2)));

            site.StartAsync().Wait();
            return site;
        }

        private static object Part(List<JsonNode> grades, int part)
        {
            var partGrades = grades.Where(g => (int)g["part"] == part).ToList();
            return new
            {
                grades = partGrades.Where(g => g["final"] == null).Select(g => new { value = g["value"] }),
                final = partGrades.Where(g => g["final"] != null).Select(g => new { value = g["value"] }).FirstOrDefault()
            };
        }

        private static object Absents(IEnumerable<JsonNode> absences, int status)
        {
            return new { absents = absences.Where(a => (int)a["status"] == status).Select(Absence) };
        }

        private static object Absence(JsonNode absence)
        {
            return new
            {
                type = "absence",
                date = absence["date"],
                course = absence["course"],
                statusId = absence["status"],
                status = AbsenceStatuses[(int)absence["status"]],
                schoolHour = absence["hour"],
                workHourNote = absence["note"]
            };
        }
    }
}
