/*
 * Creates and holds one MenuMain and one UC02Main instance, exposed as settable properties for
 * other code.
 */
namespace MultipleReplacer
{
    public class MWMain
    {
        // MenuMain.cs
        public MenuMain MnMain { get; set; }

        // UC02Main.cs
        public UC02Main Uc02Main { get; set; }

        public MWMain()
        {
            MnMain = new MenuMain();
            Uc02Main = new UC02Main();

        }
    }
}
