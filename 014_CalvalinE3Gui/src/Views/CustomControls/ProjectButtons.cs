using System.Windows.Controls;

namespace Calvalin.E3.Views.CustomControls
{
    /// <summary> Start page button: a new project to fill from the product catalog. </summary>
    public class NewProjectFromCatalogConfigurationButton : Button
    {
        public NewProjectFromCatalogConfigurationButton()
        {
            Content = "New project from catalog";
            Padding = new System.Windows.Thickness(12, 6, 12, 6);
        }
    }

    /// <summary> Start page button: open a project file. </summary>
    public class OpenProjectButton : Button
    {
        public OpenProjectButton()
        {
            Content = "Open project";
            Padding = new System.Windows.Thickness(12, 6, 12, 6);
        }
    }

    /// <summary> Start page button: a new project with the rails of the devices found on the board. </summary>
    public class NewProjectFromBoardConfigurationButton : Button
    {
        public NewProjectFromBoardConfigurationButton()
        {
            Content = "New project from board";
            Padding = new System.Windows.Thickness(12, 6, 12, 6);
        }
    }
}
