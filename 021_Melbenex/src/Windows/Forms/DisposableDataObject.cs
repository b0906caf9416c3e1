/*
 * Wraps a disposable data object in a WinForms DataObject and layers a second, local DataObject
 * over it. Writes go to both, reads prefer the local copy, and Dispose releases only the wrapped
 * object.
 */
using System.Linq;
using System.Windows.Forms;

namespace Melbenex.Windows.Forms {
	/// <summary>
	/// The class <see cref="DataObject"/> may contain one <see cref="IDataObject"/> which has not to be 
	/// disposable. To work around this flaw, derive from the <see cref="DataObject"/>.
	/// </summary>
	internal sealed class DisposableDataObject : DataObject, System.IDisposable {
		private readonly System.IDisposable _dataObject;
		/// <summary>
		/// Local store checked first on every read, so data set here shadows the wrapped object's
		/// data for the same format.
		/// </summary>
		private readonly DataObject _localObject = new DataObject();

		public DisposableDataObject(System.IDisposable dataObject) : base(dataObject) {
			_dataObject = dataObject;
		}

		/// <summary>
		/// Disposes only the object given to the constructor; the local DataObject is not disposed.
		/// </summary>
		public void Dispose() => _dataObject.Dispose();

		public override object? GetData(string format, bool autoConvert) {
			var hasLocalData = _localObject.GetDataPresent(format, autoConvert);
			if (hasLocalData) {
				return _localObject.GetData(format, autoConvert);
			}
			return base.GetData(format, autoConvert);
		}

		public override bool GetDataPresent(string format, bool autoConvert) =>
			_localObject.GetDataPresent(format, autoConvert) || base.GetDataPresent(format, autoConvert);

		/// <summary>
		/// Local formats come first and Distinct drops repeats, so local [Text] with base [Text,
		/// Html] gives [Text, Html].
		/// </summary>
		public override string[] GetFormats(bool autoConvert) => _localObject.GetFormats(autoConvert).Concat(base.GetFormats(autoConvert)).Distinct().ToArray();

		public override void SetData(object data) {
			_localObject.SetData(data);
			base.SetData(data);
		}
		public override void SetData(string format, bool autoConvert, object? data) {
			_localObject.SetData(format, autoConvert, data);
			base.SetData(format, autoConvert, data);
		}
		public override void SetData(string format, object data) {
			_localObject.SetData(format, data);
			(this as IDataObject).SetDataEx(format, data);
		}
		public override void SetData(System.Type format, object data) {
			_localObject.SetData(format, data);
			base.SetData(format, data);
		}
	}
}
