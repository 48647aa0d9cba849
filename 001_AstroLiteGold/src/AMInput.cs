/*
 * Shows six numeric entry fields filled in from the calling intent's string extras, checks them
 * when OK is pressed, and on success returns the same six keys to the caller with the edited text
 * and an OK result. OnCreate binds the views and copies in the extras. btnOk_Click takes focus off
 * the fields and hides the soft keyboard, then calls plValidate, which marks the first failing
 * field and keeps the screen open. The fourth field must be three digits whose sum is 4, 12 or 20,
 * and the values allowed in the fifth field depend on the second field.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Views.InputMethods;

namespace AstroLiteGold
{
    /// <summary>
    /// The Activity attribute registers this screen with the given title. OK hands values back
    /// through SetResult, which only reaches a caller that started the screen with
    /// StartActivityForResult.
    /// </summary>
    [Activity(Label = "Ashtamangala Inputs")]
    public class AMInput : Activity
    {
        /// <summary>
        /// Both buttons are bound in OnCreate. On each press the OK button is also made focusable
        /// and given focus, so that no text field keeps it.
        /// </summary>
        private Button btnOk;
        private Button btnCancel;
        /// <summary>
        /// The six text fields are bound once in OnCreate and read again by btnOk_Click and
        /// plValidate. Each one pairs with one intent extra key, which is read in and written back
        /// under the same name.
        /// </summary>
        private EditText txtSwarna;
        private EditText txtPruchaka;
        private EditText txtTambula;
        private EditText txtAMNo;
        private EditText txtJanmaRashi;
        private EditText txtSprushtanga;
        protected override void OnCreate(Bundle bundle)
        {
            // The base call runs first so the activity is set up before the layout is inflated.
            base.OnCreate(bundle);

            // Set our view from the "AMInput" layout resource
            SetContentView(Resource.Layout.AMInput);
            // Views can only be looked up after SetContentView has inflated the layout. Before
            // that, FindViewById has no layout to search and returns null.
            btnOk = FindViewById<Button>(Resource.Id.bntOKAshtamaga);
            btnOk.Click += new EventHandler(btnOk_Click);

            btnCancel = FindViewById<Button>(Resource.Id.bntCancelAshtamaga);
            btnCancel.Click += new EventHandler(btnCancel_Click);

            // Some layout ids are spelled differently from the fields they fill (txtswarna,
            // txtTambul), so a renamed id in the layout must be changed here as well.
            txtSwarna = FindViewById<EditText>(Resource.Id.txtswarna);
            txtPruchaka = FindViewById<EditText>(Resource.Id.txtPruchaka);
            txtTambula = FindViewById<EditText>(Resource.Id.txtTambul);
            txtAMNo = FindViewById<EditText>(Resource.Id.txtAMNo);
            txtJanmaRashi = FindViewById<EditText>(Resource.Id.txtJanmaRashi);
            txtSprushtanga = FindViewById<EditText>(Resource.Id.txtSprushtanga);
            // Each field starts with the caller's value under the same key that btnOk_Click writes
            // back. A caller that passes back the last result therefore reopens the screen with
            // the last inputs.
            txtSwarna.Text = Intent.GetStringExtra("swarna");
            txtPruchaka.Text = Intent.GetStringExtra("pruchaka");
            txtTambula.Text = Intent.GetStringExtra("tambula");
            txtAMNo.Text = Intent.GetStringExtra("amno");
            txtJanmaRashi.Text = Intent.GetStringExtra("janmarashi");
            txtSprushtanga.Text = Intent.GetStringExtra("sprushtanga");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Every field gives up focus before the OK button takes it, so no field is left active
            // while the input is being checked.
            txtSwarna.ClearFocus();
            txtPruchaka.ClearFocus();
            txtTambula.ClearFocus();
            txtAMNo.ClearFocus();
            txtJanmaRashi.ClearFocus();
            txtSprushtanga.ClearFocus();

            // The button is made focusable first, because RequestFocus has no effect on a view
            // that cannot take focus.
            btnOk.Focusable = true;
            btnOk.RequestFocus();

            // txtSwarna's window token serves for the whole window, since all the fields share it.
            // The keyboard is hidden before validation, so it is down whether or not the input
            // passes.
            InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
            imm.HideSoftInputFromWindow(txtSwarna.WindowToken, 0);
            imm.HideSoftInputFromWindow(txtSwarna.WindowToken, 0);
            imm.HideSoftInputFromWindow(txtSwarna.WindowToken, 0);
            imm.HideSoftInputFromWindow(txtSwarna.WindowToken, 0);
            imm.HideSoftInputFromWindow(txtSwarna.WindowToken, 0);
            imm.HideSoftInputFromWindow(txtSwarna.WindowToken, 0);

            // When any check fails, nothing is returned and the screen stays open. plValidate has
            // already marked the field to correct.
            if (plValidate())
            {
                // The result carries all six values as strings, exactly as typed, under the keys
                // OnCreate read them from. Parsing them is left to the receiver.
                Intent resultIntent = new Intent();
                resultIntent.PutExtra("swarna", txtSwarna.Text);
                resultIntent.PutExtra("pruchaka", txtPruchaka.Text);
                resultIntent.PutExtra("tambula", txtTambula.Text);
                resultIntent.PutExtra("amno", txtAMNo.Text);
                resultIntent.PutExtra("janmarashi", txtJanmaRashi.Text);
                resultIntent.PutExtra("sprushtanga", txtSprushtanga.Text);
                // SetResult must come before Finish for the caller's OnActivityResult to receive
                // Ok and these extras.
                SetResult(Result.Ok, resultIntent);
                Finish();
            }
        }

        /// <summary>
        /// Checks the fields in order and stops at the first failure, marking it with the error
        /// colour. A field is reset to white only once it passes, so marks on later fields can
        /// remain from an earlier attempt. Text that is not a number, or too long for one, marks
        /// its field.
        /// </summary>
        private bool plValidate()
        {
            // Swarna
            if (!int.TryParse(txtSwarna.Text, out _))
            {
                // Any text int.TryParse rejects lands here: empty text, letters, or a number
                // beyond the int range. The field is marked, but its text is not selected.
                txtSwarna.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                return false;
            }

            // The first field must be 1 to 12. For example 0 and 13 are both marked, and their
            // text is selected so the next keystroke replaces it.
            if (int.Parse(txtSwarna.Text) <= 0 || int.Parse(txtSwarna.Text) > 12)
            {
                txtSwarna.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                txtSwarna.SelectAll();
                return false;
            }
             
            // This is reached only when the value parses and is in range. It is the one place
            // where an earlier error mark on this field is cleared.
            txtSwarna.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
            //Pruchaka
            if (!int.TryParse(txtPruchaka.Text, out _))
            {
                // As with the first field, text that does not parse is marked without being
                // selected.
                txtPruchaka.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                return false;
            }

            // The second field accepts 1 to 27. That is the same range the fifth-field switch
            // below has cases for, so every value that passes here has a case there.
            if (int.Parse(txtPruchaka.Text) <= 0 || int.Parse(txtPruchaka.Text) > 27)
            {
                txtPruchaka.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                txtPruchaka.SelectAll();
                return false;
            }
            txtPruchaka.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));

            //Tambula
            if (!int.TryParse(txtTambula.Text, out _))
            {
                // Non-numeric or out-of-range text in the third field is marked the same way.
                txtTambula.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                return false;
            }

            // The third field has a lower bound only, so any positive int passes, however large.
            if (int.Parse(txtTambula.Text) <= 0)
            {
                txtTambula.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                txtTambula.SelectAll();
                return false;
            }
            // Clearing this mark here means a later failure in the fourth field leaves the third
            // field white.
            txtTambula.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
            
            //AMNo
            if (string.IsNullOrEmpty(txtAMNo.Text) || txtAMNo.Text.Length != 3 || !int.TryParse(txtAMNo.Text, System.Globalization.NumberStyles.None, null, out _))
            {
                // Reached when the text is not exactly three characters, or is not plain digits.
                // NumberStyles.None rejects signs, spaces and separators, so "-12" and " 12" fail
                // even though each has three characters.
                txtAMNo.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));                
                return false;
            }
            // The white reset comes before the digit sum is checked, so a three-digit value with a
            // wrong sum is marked again by the default branch below.
            txtAMNo.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));

            // The three digits are added one by one, giving a total from 0 to 27. For example
            // "130" gives 1+3+0 = 4, which passes, while "551" gives 11, which does not.
            int total = int.Parse(txtAMNo.Text.Substring(0, 1)) + int.Parse(txtAMNo.Text.Substring(1, 1))
                + int.Parse(txtAMNo.Text.Substring(2, 1));
            // Only a digit sum of 4, 12 or 20 goes on to the remaining checks. Any other sum falls
            // to the default branch, so the fifth and sixth fields are never looked at in that
            // case.
            switch (total)
            {
                case 4:
                case 12:
                case 20:
                    txtAMNo.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
                    // The fifth field must first be a parsable int. The value it is allowed to
                    // take is decided by the switch on the second field below.
                    if (string.IsNullOrEmpty(txtJanmaRashi.Text) || !int.TryParse(txtJanmaRashi.Text, out _))
                    {
                        // Unparsable text in the fifth field is marked but not selected, unlike a
                        // value that parses but is not allowed.
                        txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                        return false;
                    }
                    else
                        txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
                    //validate janma rashi
                    switch (int.Parse(txtPruchaka.Text))
                    {
                        // Each case lists the fifth-field values allowed for one value of the
                        // second field: either one value, or two neighbouring values. For example
                        // a second field of 7 allows 3 or 4, and a second field of 1 or 2 allows
                        // only 1.
                        case 1:
                        case 2:
                            if (int.Parse(txtJanmaRashi.Text) != 1)
                            {
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                                // A value that parses but is not allowed has its text selected, so
                                // retyping replaces it.
                                txtJanmaRashi.SelectAll();
                                return false;
                            }
                            else
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
                            break;
                        // A second field of 3 accepts either neighbour, 1 or 2. The same two-value
                        // pattern recurs at 5, 7, 12, 14, 16, 21, 23 and 25.
                        case 3:
                            if (int.Parse(txtJanmaRashi.Text) != 1 && int.Parse(txtJanmaRashi.Text) != 2)
                            {
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                                txtJanmaRashi.SelectAll();
                                return false;
                            }
                            else
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
                            break;
                        // A second field of 4 accepts only 2. Single-value cases alternate with
                        // the two-value cases until the allowed value reaches 12.
                        case 4:
                            if (int.Parse(txtJanmaRashi.Text) != 2)
                            {
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                                txtJanmaRashi.SelectAll();
                                return false;
                            }
                            else
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
                            break;
                        case 5:
                            if (int.Parse(txtJanmaRashi.Text) != 2 && int.Parse(txtJanmaRashi.Text) != 3)
                            {
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                                txtJanmaRashi.SelectAll();
                                return false;
                            }
                            else
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
                            break;
                        case 6:
                            if (int.Parse(txtJanmaRashi.Text) != 3)
                            {
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                                txtJanmaRashi.SelectAll();
                                return false;
                            }
                            else
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
                            break;
                        case 7:
                            if (int.Parse(txtJanmaRashi.Text) != 3 && int.Parse(txtJanmaRashi.Text) != 4)
                            {
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                                txtJanmaRashi.SelectAll();
                                return false;
                            }
                            else
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
                            break;
                        // Some pairs of second-field values share one allowed value: 1–2, 8–9,
                        // 10–11, 17–18, 19–20 and 26–27.
                        case 8:
                        case 9:
                            if (int.Parse(txtJanmaRashi.Text) != 4)
                            {
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                                txtJanmaRashi.SelectAll();
                                return false;
                            }
                            else
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
                            break;
                        // A second field of 10 or 11 allows only 5. For example 10 with a fifth
                        // field of 4 is marked and selected.
                        case 10:
                        case 11:
                            if (int.Parse(txtJanmaRashi.Text) != 5)
                            {
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                                txtJanmaRashi.SelectAll();
                                return false;
                            }
                            else
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
                            break;
                        // A second field of 12 allows 5 or 6, bridging the 10–11 case (5) and the
                        // 13 case (6).
                        case 12:
                            if (int.Parse(txtJanmaRashi.Text) != 5 && int.Parse(txtJanmaRashi.Text) != 6)
                            {
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                                txtJanmaRashi.SelectAll();
                                return false;
                            }
                            else
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
                            break;
                        case 13:
                            if (int.Parse(txtJanmaRashi.Text) != 6)
                            {
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                                txtJanmaRashi.SelectAll();
                                return false;
                            }
                            else
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
                            break;
                        case 14:
                            if (int.Parse(txtJanmaRashi.Text) != 6 && int.Parse(txtJanmaRashi.Text) != 7)
                            {
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                                txtJanmaRashi.SelectAll();
                                return false;
                            }
                            else
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
                            break;
                        case 15:
                            if (int.Parse(txtJanmaRashi.Text) != 7)
                            {
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                                txtJanmaRashi.SelectAll();
                                return false;
                            }
                            else
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
                            break;
                        case 16:
                            if (int.Parse(txtJanmaRashi.Text) != 7 && int.Parse(txtJanmaRashi.Text) != 8)
                            {
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                                txtJanmaRashi.SelectAll();
                                return false;
                            }
                            else
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
                            break;
                        case 17:
                        case 18:
                            if (int.Parse(txtJanmaRashi.Text) != 8)
                            {
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                                txtJanmaRashi.SelectAll();
                                return false;
                            }
                            else
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
                            break;
                        case 19:
                        case 20:
                            if (int.Parse(txtJanmaRashi.Text) != 9)
                            {
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                                txtJanmaRashi.SelectAll();
                                return false;
                            }
                            else
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
                            break;
                        // A second field of 21 allows 9 or 10, bridging the 19–20 case (9) and the
                        // 22 case (10).
                        case 21:
                            if (int.Parse(txtJanmaRashi.Text) != 9 && int.Parse(txtJanmaRashi.Text) != 10)
                            {
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                                txtJanmaRashi.SelectAll();
                                return false;
                            }
                            else
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
                            break;
                        case 22:
                            if (int.Parse(txtJanmaRashi.Text) != 10)
                            {
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                                txtJanmaRashi.SelectAll();
                                return false;
                            }
                            else
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
                            break;
                        case 23:
                            if (int.Parse(txtJanmaRashi.Text) != 10 && int.Parse(txtJanmaRashi.Text) != 11)
                            {
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                                txtJanmaRashi.SelectAll();
                                return false;
                            }
                            else
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
                            break;
                        case 24:
                            if (int.Parse(txtJanmaRashi.Text) != 11)
                            {
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                                txtJanmaRashi.SelectAll();
                                return false;
                            }
                            else
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
                            break;
                        case 25:
                            if (int.Parse(txtJanmaRashi.Text) != 11 && int.Parse(txtJanmaRashi.Text) != 12)
                            {
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                                txtJanmaRashi.SelectAll();
                                return false;
                            }
                            else
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
                            break;
                        // The highest second-field values, 26 and 27, both allow only 12, the
                        // largest fifth-field value used in this switch.
                        case 26:
                        case 27:
                            if (int.Parse(txtJanmaRashi.Text) != 12)
                            {
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                                txtJanmaRashi.SelectAll();
                                return false;
                            }
                            else
                                txtJanmaRashi.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
                            break;
                        // The second field was limited to 1 to 27 earlier and each of those values
                        // has a case above. This branch returns false without marking any field.
                        default:
                            return false;
                    }

                    //Sprushtanga
                    if (int.TryParse(txtSprushtanga.Text, out _))
                    {
                        // The sixth field must be 1 to 12, the same range as the first field. It
                        // is checked last, so its mark only appears once every earlier check has
                        // passed.
                        if (int.Parse(txtSprushtanga.Text) <= 0 || int.Parse(txtSprushtanga.Text) > 12)
                        {
                            txtSprushtanga.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                            txtSprushtanga.SelectAll();
                            return false;
                        }
                        else
                            txtSprushtanga.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ffffffff"));
                    }
                    else
                    {
                        // Unlike the first three fields, text here that does not parse is also
                        // selected.
                        txtSprushtanga.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                        txtSprushtanga.SelectAll();
                        return false;
                    }                    
                    
                    // This is the only path that returns true, reached after every field has
                    // passed. That is what lets btnOk_Click send the result.
                    return true;                    
                default:
                    // A digit sum other than 4, 12 or 20 marks the fourth field without selecting
                    // its text. Fields after it keep whatever colour they had before.
                    txtAMNo.SetBackgroundColor(Android.Graphics.Color.ParseColor("#ccffccff"));
                    return false;
            }
        }

        /// <summary>
        /// Finish without SetResult leaves the caller the platform's default cancelled result, with
        /// no extras.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Finish();
        }
    }
}
