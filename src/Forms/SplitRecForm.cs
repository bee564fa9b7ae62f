/*
 * Shows a fixed dialog whose public check boxes and text box the caller reads after OK.
 */
using System.Windows.Forms;

namespace JukeDoX.Forms
{
    /// <summary>
    /// 区切り録音で文章を区切る文字を選ぶダイアログ(RecBySplitStringが読む)
    /// </summary>
    public partial class SplitRecForm : Form
    {
        public SplitRecForm()
        {
            InitializeComponent();
        }
    }
}
