/*
 * A student as the student list receives them; Id chooses whose grades, absences and timeline are
 * fetched.
 */
namespace LormeVex.EsDnevnikMob.Models
{
    public class Student
    {
        public int Id { get; set; }

        public string FullName { get; set; }

        public string Jmbg { get; set; }

        public string Gender { get; set; }

        public School CurrentSchool { get; set; }
    }
}
