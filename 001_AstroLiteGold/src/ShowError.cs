using Android.App;
using Android.OS;
using Android.Widget;

namespace AstroLiteGold
{
    /// <summary>
    /// Shows the error text sent in the "err" extra.
    /// </summary>
    [Activity(Label = "Error")]
    public class ShowError : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.showerror);

            TextView txtErr = FindViewById<TextView>(Resource.Id.txtErr);
            txtErr.Text = Intent.GetStringExtra("err");
        }
    }
}
