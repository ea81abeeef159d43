/*
 * Pairs a display text with an error queue entry. ToString returns only the text, so a list box
 * shows the text while Error still gives access to the entry.
 */
using System.Windows.Forms;
using TubeBase;

namespace TubeControls
{
    public struct nqLbErrorEntry
    {
        string _Text;
        public nqErrorQueue.nqErrorEntry Error { get { return _Error; } }
        nqErrorQueue.nqErrorEntry _Error;
        public nqLbErrorEntry(string aText, nqErrorQueue.nqErrorEntry aError)
        {
            _Text = aText;
            _Error = aError;
        }
        public override string ToString()
        {
            return _Text;
        }
    }
}
