/*
 * Shows a three-row chooser in which each row is a panel holding an inner panel of labels, and the
 * stored choice 1, 2 or 3 is kept in pint労作. Hovering over a row gives its inner panel a 3D frame.
 * Leaving a row redraws it with either a single-line frame, if it is the stored choice, or no
 * frame. Clicking anywhere in a row stores that row's number and closes the form, while Cancel
 * closes it and leaves the value as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NutritionPersonalInf.Forms
{
    public partial class Rosaku : Form
    {
        /// <summary>
        /// The setter redraws all three rows through their MouseLeave handlers. Those handlers
        /// never read their arguments, so passing null is harmless, and setting the value before
        /// showing the form makes the current choice appear framed.
        /// </summary>
        public int int労作
        {
            get
            {
                return pint労作;
            }
            set
            {
                pint労作 = value;
                pnlBase1_MouseLeave( null, null );
                pnlBase2_MouseLeave( null, null );
                pnlBase3_MouseLeave( null, null );
            }
        }
        /// <summary>
        /// Zero means no row is chosen. The handlers recognise only 1, 2 and 3, so any other value
        /// leaves every row without a frame.
        /// </summary>
        private int pint労作 = 0;

        /// <summary>
        /// An unframed panel is 640x79 at (4,4) and a framed one is 641x80 at (3,3). In both cases
        /// the far edges land at 644 and 83, so only the top-left edge moves by one pixel.
        /// </summary>
        private readonly Size noneSize = new Size( 640, 79 );
        private readonly Size fixedSize = new Size( 641, 80 );

        private readonly Point nonePoint = new Point( 4, 4 );
        private readonly Point fixedPoint = new Point( 3, 3 );

        public Rosaku()
        {
            InitializeComponent();

            // The designer leaves these labels holding a placeholder. In each row, label 1 gets
            // the level and index, label 2 the activity list, label 3 the hours matching that list
            // line by line, and label 4 the description.
            lblComment11.Text = "Ⅰ\n(低い)\n1.50\n（1. 40～1. 60）";

            lblComment12.Text =
@"睡眠
座位または立位の静的な活動
ゆっくりした歩行や家事など低強度の活動
長時間持続可能な運動・労働など中強度の活動
頻繁に休みが必要な運動・労働など高強度の活動";
            lblComment13.Text =
@"7～8
12～13
3～4
0～1
0";
            lblComment14.Text = "生活の大部分が座位で、静的な活動が中心の場合。";

            lblComment21.Text = "Ⅱ\n(ふつう)\n1.75\n（1. 60～1. 90）";

            lblComment22.Text =
@"睡眠
座位または立位の静的な活動
ゆっくりした歩行や家事など低強度の活動
長時間持続可能な運動・労働など中強度の活動
頻繁に休みが必要な運動・労働など高強度の活動";
            lblComment23.Text =
@"7～8
11～12
4
1
0";
            lblComment24.Text = "座位中心の仕事だが、職場内での移動や立位での作業・接客業、あるいは通勤・買物・家事、軽いスポーツ等のいずれかを含む場合。";

            lblComment31.Text = "Ⅲ\n(高い)\n2.00\n（1. 90～2. 20）";

            lblComment32.Text =
@"睡眠
座位または立位の静的な活動
ゆっくりした歩行や家事など低強度の活動
長時間持続可能な運動・労働など中強度の活動
頻繁に休みが必要な運動・労働など高強度の活動";
            lblComment33.Text =
@"7
10
4～5
1～2
0～1";
            lblComment34.Text = "移動や立位の多い仕事への従事者。あるいは、スポーツなど余暇における活発な運動習慣をもっている場合。";
        }

        /// <summary>
        /// Every child label in the row is wired to this same handler, so moving the pointer from
        /// the panel onto a label applies the highlight again.
        /// </summary>
        private void pnlBase1_MouseEnter( object sender, EventArgs e )
        {
            pnlSelected1.BorderStyle = BorderStyle.Fixed3D;

            pnlSelected1.Size = fixedSize;
            pnlSelected1.Location = fixedPoint;
        }

        private void pnlBase2_MouseEnter( object sender, EventArgs e )
        {
            pnlSelected2.BorderStyle = BorderStyle.Fixed3D;

            pnlSelected2.Size = fixedSize;
            pnlSelected2.Location = fixedPoint;
        }

        private void pnlBase3_MouseEnter( object sender, EventArgs e )
        {
            pnlSelected3.BorderStyle = BorderStyle.Fixed3D;

            pnlSelected3.Size = fixedSize;
            pnlSelected3.Location = fixedPoint;
        }

        private void pnlBase1_MouseLeave( object sender, EventArgs e )
        {
            if ( pint労作 == 1 )
            {
                pnlSelected1.BorderStyle = BorderStyle.FixedSingle;

                pnlSelected1.Size = fixedSize;
                pnlSelected1.Location = fixedPoint;
            }
            else
            {
                pnlSelected1.BorderStyle = BorderStyle.None;

                pnlSelected1.Size = noneSize;
                pnlSelected1.Location = nonePoint;
            }
        }

        private void pnlBase2_MouseLeave( object sender, EventArgs e )
        {
            if ( pint労作 == 2 )
            {
                pnlSelected2.BorderStyle = BorderStyle.FixedSingle;

                pnlSelected2.Size = fixedSize;
                pnlSelected2.Location = fixedPoint;
            }
            else
            {
                pnlSelected2.BorderStyle = BorderStyle.None;

                pnlSelected2.Size = noneSize;
                pnlSelected2.Location = nonePoint;
            }
        }

        private void pnlBase3_MouseLeave( object sender, EventArgs e )
        {
            if ( pint労作 == 3 )
            {
                pnlSelected3.BorderStyle = BorderStyle.FixedSingle;

                pnlSelected3.Size = fixedSize;
                pnlSelected3.Location = fixedPoint;
            }
            else
            {
                pnlSelected3.BorderStyle = BorderStyle.None;

                pnlSelected3.Size = noneSize;
                pnlSelected3.Location = nonePoint;
            }
        }

        /// <summary>
        /// Closes without touching pint労作, so the earlier choice remains.
        /// </summary>
        private void btnCancel_Click( object sender, EventArgs e )
        {
            Close();
        }

        /// <summary>
        /// A click on the row or on any of its labels lands here. The handlers for rows 2 and 3 do
        /// the same with their own numbers.
        /// </summary>
        private void pnlBase1_Click( object sender, EventArgs e )
        {
            pint労作 = 1;

            Close();
        }

        private void pnlBase2_Click( object sender, EventArgs e )
        {
            pint労作 = 2;

            Close();
        }

        private void pnlBase3_Click( object sender, EventArgs e )
        {
            pint労作 = 3;

            Close();
        }
    }
}
