/*
 * The student's current school, holding only its name.
 */
namespace LormeVex.EsDnevnikMob.Models
{
    public class School
    {
        public string SchoolName { get; set; }
    }
}
