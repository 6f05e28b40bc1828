/*
 * Checks the app's display rules one value at a time: each test runs a converter through Convert
 * and compares the colour, text, size or flag it gives, and the last test checks the half-year
 * text and average of GradePart. The samples include values outside the usual ranges, such as
 * grade 6 and activity type 9, so the fallbacks are pinned down too.
 */
using System;
using System.Collections.Generic;
using LormeVex.EsDnevnikMob.Converters;
using LormeVex.EsDnevnikMob.Models;
using Xamarin.Forms;
using Xunit;

namespace LormeVex.EsDnevnikMob.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// This passes object as the target type and no parameter or culture, so every expected
        /// result must hold without them.
        /// </summary>
        private static object Convert(IValueConverter converter, object value)
        {
            return converter.Convert(value, typeof(object), null, null);
        }

        [Fact]
        public void GradeColourIsByGradeAndDescriptiveGradesShareOne()
        {
            Assert.Equal(Color.Green, Convert(new GradeColorConverter(), "5"));
            Assert.Equal(Color.Red, Convert(new GradeColorConverter(), 1));
            Assert.Equal(Color.SteelBlue, Convert(new GradeColorConverter(), "истиче се"));
            // A number outside 1 to 5 gets the same colour as descriptive grades.
            Assert.Equal(Color.SteelBlue, Convert(new GradeColorConverter(), "6"));
            Assert.NotEqual(Color.Green, Convert(new GradeLiteColorConverter(), "5"));
        }

        [Fact]
        public void AverageHasTwoDecimalsAndItsColourIsThatOfTheGradeItRoundsTo()
        {
            Assert.Equal("4.50", Convert(new AverageGradeConverter(), 4.5));
            Assert.Equal(string.Empty, Convert(new AverageGradeConverter(), null));
            // 4.5 must give 5, so halves round up; the default banker's rounding of Math.Round
            // would give 4.
            Assert.Equal(5, Convert(new AverageTotalGradeConverter(), 4.5));
            Assert.Equal(4, Convert(new AverageTotalGradeConverter(), 4.49));
            Assert.Equal(Color.Green, Convert(new AverageGradeColorConverter(), 4.5));
            Assert.Equal(Color.SteelBlue, Convert(new AverageGradeColorConverter(), null));
            // 2.3 rounds to 2, so its light colour must equal the lite colour of grade 2.
            Assert.Equal(Convert(new GradeLiteColorConverter(), 2), Convert(new AverageGradeLightColorConverter(), 2.3));
        }

        [Fact]
        public void DateAndWeekDay()
        {
            // 13 December 2026 is a Sunday (недеља), the day after Saturday the 12th, and dates
            // print as day.month.year with a closing dot.
            Assert.Equal("13.12.2026.", Convert(new DateConverter(), new DateTime(2026, 12, 13)));
            Assert.Equal("недеља", Convert(new DateToWeekDayConverter(), new DateTime(2026, 12, 13)));
            Assert.Equal("субота", Convert(new DateToWeekDayConverter(), new DateTime(2026, 12, 12)));
        }

        [Fact]
        public void FinalGradeFlags()
        {
            Assert.True((bool)Convert(new GradeFinalVisibleFlagConverter(), new GradePart { Final = new Grade() }));
            Assert.False((bool)Convert(new GradeFinalVisibleFlagConverter(), new GradePart()));
            // On the timeline, only events of type "final", the type the site sends for final
            // grades, show the final-grade mark.
            Assert.True((bool)Convert(new TimeLineEventFinalGradeVisibleFlagConverter(), new TimeLineEvent { Type = "final" }));
            Assert.False((bool)Convert(new TimeLineEventFinalGradeVisibleFlagConverter(), new TimeLineEvent { Type = "grade" }));
        }

        [Fact]
        public void NumbersAreBigAndDescriptiveGradesSmaller()
        {
            Assert.Equal("истиче се", Convert(new GradeValueConverter(), new Grade { Value = "истиче се" }));
            Assert.True((double)Convert(new GradeFontSizeConverter(), new Grade { Value = "5" })
                        > (double)Convert(new GradeFontSizeConverter(), new Grade { Value = "истиче се" }));
            Assert.True((double)Convert(new FinalGradeFontSizeConverter(), "5")
                        > (double)Convert(new FinalGradeFontSizeConverter(), "истиче се"));
        }

        [Fact]
        public void AbsenceStatusColours()
        {
            // Statuses 1, 2 and 3 are justified, unregulated and unjustified, the order of the
            // site's AbsenceStatuses after its null slot.
            Assert.Equal(Color.Green, Convert(new AbsenceColorConverter(), 1));
            Assert.Equal(Color.Gray, Convert(new AbsenceColorConverter(), 2));
            Assert.Equal(Color.Red, Convert(new AbsenceColorConverter(), 3));
            Assert.NotEqual(Color.Red, Convert(new AbsenceLiteColorConverter(), 3));
        }

        [Fact]
        public void ActivityGlyphsAndColours()
        {
            // Activity type 3, homework in the site's ActivityTypes, gets its own glyph and Teal;
            // 9, outside the site's four types, gets the fallback glyph and SlateGray.
            Assert.Equal("\uf044", Convert(new TimeLineEventActivityTypeConverter(), 3));
            Assert.Equal("\uf073", Convert(new TimeLineEventActivityTypeConverter(), 9));
            Assert.Equal(Color.Teal, Convert(new TimeLineEventActivityColorConverter(), 3));
            Assert.Equal(Color.SlateGray, Convert(new TimeLineEventActivityColorConverter(), 9));
            Assert.Equal("женски", Convert(new GenderConverter(), "F"));
        }

        [Fact]
        public void HalfYearAverageCountsOnlyNumericalGrades()
        {
            // The text lists every value, descriptive or numerical, separated by spaces, while the
            // average skips "добар" and averages only 4.
            var part = new GradePart { Grades = new List<Grade> { new Grade { Value = "добар" }, new Grade { Value = "4" } } };
            Assert.Equal("добар 4", part.GradesString);
            Assert.Equal(4.0, part.Average);
            // With no numerical grade the average is null, not zero.
            Assert.Null(new GradePart { Grades = new List<Grade> { new Grade { Value = "добар" } } }.Average);
        }
    }
}
