/*
 * Lets the user pick six level colours, shows each one as a text box background with its hex code,
 * and copies them into the settings only when Save is pressed. The constructor fills the boxes
 * from settings.descendencyColors. The shared button_Click handler updates one box per pick, and
 * Save reads each box's BackColor back into the same six slots. Until Save, picks live only in the
 * text boxes, so Cancel discards them.
 */
using System;
using System.Windows.Forms;

namespace NORLADOR
{
    public partial class CustomColors : Form
    {
        /// <summary>
        /// Reads entries 0 through 5 of theSettings.descendencyColors, so the collection must hold
        /// at least six colours; box N shows entry N-1.
        /// </summary>
        public CustomColors(NORLADOR.Settings theSettings)
        {

            // Must run first, because the text box fields are created inside InitializeComponent
            // and would still be null before it.
            InitializeComponent();
            settings = theSettings;
            _textBox1.BackColor = settings.descendencyColors[0];
            // Each channel prints as two uppercase hex digits, so R=255, G=128, B=0 gives FF8000,
            // and R=10 gives 0A rather than A, which keeps the text at six characters.
            _textBox1.Text = string.Format("{0,2:X2}{1,2:X2}{2,2:X2}",
                                        settings.descendencyColors[0].R,
                                        settings.descendencyColors[0].G,
                                        settings.descendencyColors[0].B)
                                       ;
            _textBox2.BackColor = settings.descendencyColors[1];
            _textBox2.Text = string.Format("{0,2:X2}{1,2:X2}{2,2:X2}",
                                        settings.descendencyColors[1].R,
                                        settings.descendencyColors[1].G,
                                        settings.descendencyColors[1].B)
                                       ;
            _textBox3.BackColor = settings.descendencyColors[2];
            _textBox3.Text = string.Format("{0,2:X2}{1,2:X2}{2,2:X2}",
                                        settings.descendencyColors[2].R,
                                        settings.descendencyColors[2].G,
                                        settings.descendencyColors[2].B)
                                       ;
            _textBox4.BackColor = settings.descendencyColors[3];
            _textBox4.Text = string.Format("{0,2:X2}{1,2:X2}{2,2:X2}",
                                        settings.descendencyColors[3].R,
                                        settings.descendencyColors[3].G,
                                        settings.descendencyColors[3].B)
                                       ;
            _textBox5.BackColor = settings.descendencyColors[4];
            _textBox5.Text = string.Format("{0,2:X2}{1,2:X2}{2,2:X2}",
                                        settings.descendencyColors[4].R,
                                        settings.descendencyColors[4].G,
                                        settings.descendencyColors[4].B)
                                       ;
            _textBox6.BackColor = settings.descendencyColors[5];
            _textBox6.Text = string.Format("{0,2:X2}{1,2:X2}{2,2:X2}",
                                        settings.descendencyColors[5].R,
                                        settings.descendencyColors[5].G,
                                        settings.descendencyColors[5].B)
                                       ;

        }

        private void _buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Copies each box's BackColor, not its text, so only colours chosen through the picker are
        /// saved and typing in a box changes nothing. Setting DialogResult to OK before closing
        /// lets a caller using ShowDialog tell Save apart from Cancel.
        /// </summary>
        private void _buttonSave_Click(object sender, EventArgs e)
        {
            settings.descendencyColors[0] = _textBox1.BackColor;
            settings.descendencyColors[1] = _textBox2.BackColor;
            settings.descendencyColors[2] = _textBox3.BackColor;
            settings.descendencyColors[3] = _textBox4.BackColor;
            settings.descendencyColors[4] = _textBox5.BackColor;
            settings.descendencyColors[5] = _textBox6.BackColor;
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Shared Click handler for all six Level buttons. It opens a colour picker and, if the
        /// user confirms, sends the result to the text box beside the button that raised the event.
        /// A cancelled picker leaves every box as it was.
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.ColorDialog colorDialog = new System.Windows.Forms.ColorDialog();
            System.Windows.Forms.DialogResult result = colorDialog.ShowDialog();
            System.Drawing.Color theColor;

            string theString = "";

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                int R, G;
                int B = 0;

                R = colorDialog.Color.R;
                G = colorDialog.Color.G;
                B = colorDialog.Color.B;
                // Uses the same six-digit hex format as the constructor, so a picked colour reads
                // like a loaded one.
                string hexText = string.Format("{0,2:X2}{1,2:X2}{2,2:X2}", R, G, B);

                theColor = colorDialog.Color;
                theString = hexText;

                // The sender is matched by reference against each button field; a sender that is
                // none of them updates no box.
                if (sender == _button1)
                {
                    _textBox1.BackColor = theColor;
                    _textBox1.Text = theString;
                }
                else if (sender == _button2)
                {
                    _textBox2.BackColor = theColor;
                    _textBox2.Text = theString;
                }
                else if (sender == _button3)
                {
                    _textBox3.BackColor = theColor;
                    _textBox3.Text = theString;
                }
                else if (sender == _button4)
                {
                    _textBox4.BackColor = theColor;
                    _textBox4.Text = theString;
                }
                else if (sender == _button5)
                {
                    _textBox5.BackColor = theColor;
                    _textBox5.Text = theString;
                }
                else if (sender == _button6)
                {
                    _textBox6.BackColor = theColor;
                    _textBox6.Text = theString;
                }

            }

        }
    }
}
