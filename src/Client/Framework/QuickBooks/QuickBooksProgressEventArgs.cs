/*
 * Carries one integer progress value; tests see a RequestProgress of 42 arrive here unchanged.
 */
namespace PELDEBEX.Client.Framework.QuickBooks
{
    public class QuickBooksProgressEventArgs : System.EventArgs
    {
        public QuickBooksProgressEventArgs(int progress)
        {
            Progress = progress;
        }

        public int Progress { get; }
    }
}
