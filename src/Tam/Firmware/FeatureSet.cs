using System.Linq;
using Melbenex.Configuration;

namespace Melbenex.Firmware {

	/// <summary>
	/// Feature set of a product family.
	/// </summary>
	internal sealed class FeatureSet {

		/// <summary>
		/// No special feature set.
		/// </summary>
		public static readonly FeatureSet Default = new FeatureSet(null);

		/// <summary>
		/// Creates the feature set from a family and set id.
		/// </summary>
		public static FeatureSet Create(string family, byte featureSetId, FirmwareDatabase db) {
			if(db == null)
				throw new System.ArgumentNullException(nameof(db));
			// Without a family no lookup is done and the default feature set with an empty name is
			// returned.
			var featureSetRecord = family == null ? null : db.Enumerate<T02FeatureSet>().FirstOrDefault(record => record.Family == family && record.FeatureSetId == featureSetId);
			return featureSetRecord == null ? Default : new FeatureSet(featureSetRecord);
		}

		/// <summary>
		/// Creates the feature set from a family and set name.
		/// </summary>
		public static FeatureSet Create(string family, string featureSet, FirmwareDatabase db) {
			if(db == null)
				throw new System.ArgumentNullException(nameof(db));
			var featureSetRecord = family == null ? null : db.Query<T02FeatureSet>().FirstOrDefault(record => record.Family == family && record.FeatureSet == featureSet);
			// An unknown name still yields a feature set carrying that name with id 0, unlike the
			// id overload which falls back to Default.
			if(featureSetRecord == null) {
				featureSetRecord = new T02FeatureSet {
					FeatureSetId = 0,
					FeatureSet = featureSet,
					Family = "<Unknown product family>",
				};
			}
			return new FeatureSet(featureSetRecord);
		}

		/// <summary>
		/// A null record leaves Id at 0 and Name empty.
		/// </summary>
		private FeatureSet(T02FeatureSet record) {
			if(record != null) {
				Id = record.FeatureSetId;
				Name = record.FeatureSet;
			} else {
				Name = string.Empty;
			}
		}

		internal byte Id { get; }
		public string Name { get; }
	}
}
