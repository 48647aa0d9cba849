// Stand-in for the generated licence web-service proxy: the server refuses every request and makes no key.
using System;
using System.ComponentModel;
using System.Threading;

namespace AstroLiteGold.AndiWCF
{
    public class AndiActivetionModel
    {
        public string ActId { get; set; }
        public string CustId { get; set; }
        public string Name { get; set; }
        public string ProId { get; set; }
    }

    public delegate void InsertRequestCompletedEventHandler(object sender, InsertRequestCompletedEventArgs e);

    public class InsertRequestCompletedEventArgs : AsyncCompletedEventArgs
    {
        public InsertRequestCompletedEventArgs(Exception error) : base(error, false, null) { }
    }

    public class Service1
    {
        public event InsertRequestCompletedEventHandler InsertRequestCompleted;

        public AndiActivetionModel GetActivated(string requestCode)
        {
            return new AndiActivetionModel { ActId = "", CustId = "", Name = "", ProId = "" };
        }

        /// <summary>
        /// Raises InsertRequestCompleted later, on the caller's context when it has one.
        /// </summary>
        public void InsertRequestAsync(string name, string requestCode)
        {
            (SynchronizationContext.Current ?? new SynchronizationContext()).Post(delegate
            {
                InsertRequestCompleted?.Invoke(this, new InsertRequestCompletedEventArgs(new Exception("The activation request was refused.")));
            }, null);
        }
    }
}
