/*
 * Shared static state read across the app; skin_color picks which iColor entry colors every label.
 */
namespace CYRAREX
{
    using System.Windows;

    public partial class App : Application
    {
        public static string g_Desc = "";
        public static int skin_color = 0;
        public static uint[] iColor = { 0xFF00A5FF, 0xFFFF6400 ,0xFF7DFF00 ,0xFFFF0000};
        public static string CurLangId ="";
        public static int background = 0;
    }
}
