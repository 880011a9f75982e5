/*
 * Tests that start Form1 and check which view sits at point (120, 100): the favourites list on
 * start, and the about view after menu item [1][1]. A third test clicks menu item [0] and expects
 * Application.Run to return.
 */
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ARBOControls.PPC.SliderList;
using Xunit;

namespace busGuide.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheFavouritesFromFavouriteXml()
        {
            // The XML holds one favourite. The list must show five items with that favourite at
            // index 4, so four items come before it.
            Screen.Reset("<Favourite><Stop>01112</Stop><Name>Opp Bugis Stn, Victoria Street</Name></Favourite>");
            Form1 form = Screen.Open();

            favourite favourites = Screen.Get<favourite>(form, "favourite1");
            Assert.Same(favourites, form.GetChildAtPoint(new Point(120, 100), GetChildAtPointSkip.Invisible));
            SliderList list = Screen.Get<SliderList>(favourites, "sliderList1");
            Assert.Equal(5, list.Items.Count);
            Assert.Equal("01112", list.Items[4].Tag);
            Assert.Equal("Opp Bugis Stn, Victoria Street", ((CheckItem)list.Items[4]).Text);
            form.Close();
        }

        [Fact]
        public void VersionShowsTheAboutView()
        {
            Screen.Reset();
            Form1 form = Screen.Open();

            form.Menu.MenuItems[1].MenuItems[1].PerformClick();
            Screen.Pump();

            Assert.Same(Screen.Get<aboutus>(form, "aboutus1"), form.GetChildAtPoint(new Point(120, 100), GetChildAtPointSkip.Invisible));
            form.Close();
        }

        [Fact]
        public void ExitEndsTheProgram()
        {
            Screen.Reset();
            bool ended = false;
            // The form runs on its own thread with its own message loop. Exit is clicked from
            // Shown, so the form is already displayed. The ended flag is set only after
            // Application.Run returns, and a 30-second Join fails the test if the loop never ends.
            Thread program = new Thread(() =>
            {
                Form1 form = new Form1();
                form.Shown += delegate { form.Menu.MenuItems[0].PerformClick(); };
                Application.Run(form);
                ended = true;
            });
            program.Start();

            Assert.True(program.Join(30000) && ended);
        }
    }
}
