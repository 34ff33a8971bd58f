/*
 * Panel that turns on double buffering whenever it is constructed.
 */
namespace SolvaRo.Others
{
    public class DoubleBufferedPanel : System.Windows.Forms.Panel
    {
        public DoubleBufferedPanel()
        {
            this.DoubleBuffered = true;
        }
    }
}
