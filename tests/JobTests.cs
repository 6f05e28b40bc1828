/*
 * Runs the whole app against the site: each test starts a phone, with or without an account to log
 * in with, sends command lines through Input and checks the screen text it returns. A screen opens
 * with "== " and its title, and it shows elements as "[kind name: text]" and list rows as
 * "listName index: cells | ..." lines, so the assertions match those substrings. The last test
 * calls EsDnevnikService directly against the site.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using LormeVex.EsDnevnikMob.Services;
using LormeVex.EsDnevnikMob.ViewModels;
using Xamarin.Forms;
using Xunit;

namespace LormeVex.EsDnevnikMob.Tests
{
    /// <summary>
    /// All tests share the static Application.Current, and xUnit runs the tests of one class one
    /// after another, so they never overlap on it.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// This account has students 1001 and 1002, as the student list test shows.
        /// </summary>
        private const string Parent = "roditelj@primer.rs";
        private const string ParentPassword = "tajna123";

        [Fact]
        public void StartShowsTheLoginPage()
        {
            var screen = Site.StartPhone().Input(string.Empty);
            Assert.StartsWith("== Е-дневник", screen);
            Assert.Contains("[entry entryUsername: ]", screen);
            Assert.Contains("[entry entryPassword: ]", screen);
            Assert.Contains("[button buttonLogin: Пријави се]", screen);
            Assert.Contains("Ова апликација није званична апликација", screen);
            Assert.DoesNotContain("ВАЖНО!", screen);
        }

        [Fact]
        public void LoginOpensTheStudentListOrShowsTheFailedLoginInstruction()
        {
            Assert.StartsWith("== Ученици", Site.StartPhone(Parent, ParentPassword).Input(string.Empty));
            var refused = Site.StartPhone(Parent, "pogresna").Input(string.Empty);
            Assert.StartsWith("== Е-дневник", refused);
            Assert.Contains("ВАЖНО!", refused);
            // Ending the match with a newline checks that nothing follows the button's text on its
            // line.
            Assert.Contains("[button buttonLogin: Пријави се]" + Environment.NewLine, refused);
        }

        [Fact]
        public void ForgottenPasswordOpensTheSiteInTheBrowser()
        {
            var output = new StringWriter();
            var console = Console.Out;
            // Captures standard output, where the platform services print the address the browser
            // would open; Equal on the whole output also checks that nothing else is printed.
            Console.SetOut(output);
            Site.StartPhone().Input("tap Претраживач");
            Console.SetOut(console);
            Assert.Equal("browser: https://moj.esdnevnik.rs" + Environment.NewLine, output.ToString());
        }

        [Fact]
        public void LoginFormIsDisabledAfterLoginAndReadyAgainWhenTheLoginPageAppears()
        {
            var phone = Site.StartPhone(Parent, ParentPassword);
            // The login page's view model is the root of the NavigationPage that is the main page.
            var login = (MainPageViewModel)((NavigationPage)Application.Current.MainPage).RootPage.BindingContext;
            Assert.False(login.IsNotLogging);
            // Going back to the login page makes the form usable again, and logging in anew from
            // it reaches the student list.
            var screen = phone.Input("back");
            Assert.True(login.IsNotLogging);
            Assert.Contains("[button buttonLogin: Пријави се]" + Environment.NewLine, screen);
            Assert.StartsWith("== Ученици", phone.Input("tap buttonLogin"));
        }

        [Fact]
        public void StudentListShowsOnlyTheAccountsStudents()
        {
            var screen = Site.StartPhone(Parent, ParentPassword).Input(string.Empty);
            // Rows join their cells with " | ", and student 1001 comes first.
            Assert.Contains("studentsList 0: Име: | Марко Петровић | ЈМБГ: | 1503012710015 | Ид: | 1001 | Пол: | мушки"
                            + " | Школа: | ОШ „Вук Караџић“ Београд", screen);
            Assert.Contains("studentsList 1: Име: | Ана Петровић | ЈМБГ: | 0207010715032 | Ид: | 1002 | Пол: | женски", screen);
            var other = Site.StartPhone("ucenik@primer.rs", "lozinka7").Input(string.Empty);
            Assert.Contains("studentsList 0: Име: | Никола Јовановић", other);
            Assert.DoesNotContain("studentsList 1:", other);
        }

        [Fact]
        public void TappingAStudentOpensThatStudentsPage()
        {
            var screen = Site.StartPhone(Parent, ParentPassword).Input("row studentsList 1");
            Assert.StartsWith("== Ана Петровић", screen);
            Assert.Contains("gradesList 0: Енглески језик", screen);
        }

        [Fact]
        public void TimeLineIsFetchedPageByPageNewestFirst()
        {
            var phone = Site.StartPhone(Parent, ParentPassword);
            var screen = phone.Input("row studentsList 0");
            Assert.Contains("timeLineList 0: добар | 27.05.2026. | среда | Грађанско васпитање | Радионица", screen);
            Assert.Contains("timeLineList 1: 4 | 19.05.2026. | уторак | Математика | Писмени задатак", screen);
            Assert.Contains("timeLineList 2: \uf15c | писмени задатак | 18.05.2026. | понедељак | Математика", screen);
            Assert.Contains("timeLineList 4: изостанак | неоправдан | 10.04.2026. | петак | Српски језик | час | 4 | Песма", screen);
            // Events arrive five per page, the site's TimeLinePageSize, so a loading row sits at
            // index 5 until the next page comes; the newest event is row 0.
            Assert.Contains("timeLineList 5: Учитавам... | (...)", screen);
            // Each empty command here brings one more page, so after it the loading row is at
            // index 10.
            screen = phone.Input(string.Empty);
            Assert.Contains("timeLineList 8: 4 | 🔒 | 30.01.2026. | петак | Математика | Закључна оцена", screen);
            Assert.Contains("timeLineList 10: Учитавам...", screen);
            while (screen.Contains("Учитавам..."))
            {
                screen = phone.Input(string.Empty);
            }
            // Index 15 as the last row means 16 events, with the fourth page holding one, and
            // after that no loading row remains.
            Assert.Contains("timeLineList 15: 5 | 06.10.2025. | понедељак | Математика | Писмени задатак", screen);
            Assert.DoesNotContain("timeLineList 16:", screen);
        }

        [Fact]
        public void GradesShowEachCourseByHalfYearWithAveragesForNumericalCourses()
        {
            var screen = Site.StartPhone(Parent, ParentPassword).Input("row studentsList 0");
            // The course average 4.00 is that of 5, 3, 4 and 4, the non-final grades of both
            // halves; the finals marked 🔒 are left out.
            Assert.Contains("gradesList 0: Математика | I | 5 3 | μ= | 4.00 | 4 | 🔒 | II | 4 4 | μ= | 4.00 | 4 | 🔒"
                            + " | μ= | 4.00", screen);
            // Here (5 + 2) / 2 = 3.50.
            Assert.Contains("gradesList 1: Српски језик | I | 5 | μ= | 5.00 | II | 2 | μ= | 2.00 | 🔒 | μ= | 3.50", screen);
            // A course with only descriptive grades shows no average, because the site sends null
            // when no value parses as a number.
            Assert.Contains("gradesList 2: Грађанско васпитање | I | истиче се | II | добар | истиче се | 🔒", screen);
        }

        [Fact]
        public void AbsencesShowEachCourseByStatus()
        {
            var screen = Site.StartPhone(Parent, ParentPassword).Input("row studentsList 0");
            // Each row gives the count before each status: justified, unregulated and unjustified.
            Assert.Contains("absencesList 0: Математика | 1 | Оправдани | 1 | Нерегулисани | 0 | Неоправдани", screen);
            Assert.Contains("absencesList 1: Српски језик | 1 | Оправдани | 0 | Нерегулисани | 1 | Неоправдани", screen);
        }

        [Fact]
        public async Task SiteServesAnAccountOnlyItsOwnStudents()
        {
            var service = new EsDnevnikService();
            Assert.True(await service.LoginAsync("ucenik@primer.rs", "lozinka7"));
            // Student 1003 has three events, fewer than a page of five.
            Assert.Equal(3, (await service.GetTimeLineAsync(1003, 1)).Count);
            // Student 1001 belongs to another account, so the site answers 404, which the test
            // expects to surface as HttpRequestException.
            await Assert.ThrowsAsync<System.Net.Http.HttpRequestException>(() => service.GetGradesAsync(1001));
        }
    }
}
