/*
 * Confirmation dialog; InitializeComponent sets its layout and the OK/Cancel dialog results.
 */
using System;
using System.Windows.Forms;

namespace RakutenBlogBackup
{
    public partial class FormKakunin : Form
    {
        public FormKakunin()
        {
            InitializeComponent();
        }
    }
}
