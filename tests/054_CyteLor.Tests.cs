/*
 * Runs the host on command sequences to check that the internal persona command acts only on one
 * exact QAFLAGS value, and that the survey is offered just once when internet access is on. It
 * also checks the discipline list conversion.
 */
using System.Linq;
using CyteLor.Data;
using Xunit;

namespace Tests
{
    public class CyteLorTests
    {
        const string Message = "Test command for Civil 3D persona survey (internal only).";
        const string Offered = "Profile survey offered.";

        [Fact]
        public void TestPersonaWithQaFlags328WritesMessageAndOffersSurvey()
        {
            // QAFLAGS is set to 328 before the command runs; the message must appear and the
            // survey must be offered exactly once.
            var run = HostHarness.Run(new[] { "QAFLAGS", "328", "InternalTestPersona" });
            Assert.Equal(0, run.ExitCode);
            Assert.Contains(Message, run.Output);
            Assert.Equal(1, run.Count(Offered));
        }

        [Fact]
        public void TestPersonaWithOtherQaFlagsDoesNothing()
        {
            // 329 is 328 with one more bit: the check wants the exact value.
            var run = HostHarness.Run(new[] { "QAFLAGS", "329", "InternalTestPersona", "InternalForcePersona" });
            Assert.Equal(0, run.ExitCode);
            Assert.DoesNotContain(Message, run.Output);
            Assert.DoesNotContain("Profile survey offered", run.Output);
        }

        [Fact]
        public void SurveyIsOfferedOnceAtFirstIdleWhenInternetIsAllowed()
        {
            // Two commands give two chances to reach idle, and INTERNETACCESS is set to 1 at
            // startup. A count of one shows the offer is not repeated.
            var run = HostHarness.Run(new[] { "QAFLAGS", "", "QAFLAGS", "" }, "--sysvar", "INTERNETACCESS=1");
            Assert.Equal(0, run.ExitCode);
            Assert.Equal(1, run.Count(Offered));
        }

        [Fact]
        public void DisciplinesAreOrderedByValueWithoutReorderingTheCallersArray()
        {
            var selected = new[] { ProfileDiscipline.Rail, ProfileDiscipline.Other, ProfileDiscipline.LandSiteDev };
            // The codes come out sorted by discipline value and joined with semicolons: Rail,
            // Other, LandSiteDev gives LAND;RAIL;OTHR.
            Assert.Equal("LAND;RAIL;OTHR", new PersonaDataConversion().DisciplinesToString(selected));
            // The caller's array still starts with Rail, so the sort worked on a copy.
            Assert.Equal(ProfileDiscipline.Rail, selected.First());
        }
    }
}
