/*
 * Tracks selected properties of an entity, those both readable and writable whose names appear in
 * a string joined with the invariant culture's list separator, and caches their current values.
 * When the entity raises PropertyChanged for one of them, the property is read again and an event
 * carrying the old and new values is raised only if they differ. Setting Entity or
 * SubscribedPropertyNames rebuilds the property list and the value cache, so the two can be set in
 * either order. On dispose, a change to null is reported for each cached non-null value whose
 * property type declares events, then the entity is unhooked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Melbenex.Tam.Scope {

	/// <summary>
	/// Can be used with data binding using property path syntax.
	/// </summary>
	internal sealed class PropertyChangeListener : Component {

		/// <summary>
		/// Adding itself to the container means disposing the container disposes this listener.
		/// </summary>
		public PropertyChangeListener(IContainer container) {
			container.Add(this);
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (_entity is INotifyPropertyChanged e) {
					for (int i = 0; i < _properties.Count; i++) {
						var value = _currentValues[i];
						var property = _properties[i];
						// Only cached non-null values of property types that declare events get a
						// final change to null.
						if (value != null && property.PropertyType.GetEvents().Length > 0)
							PropertyChanged?.Invoke(e, new PropertyChangedEventFullArgs(property.Name, value, null));
					}
					e.PropertyChanged -= OnEntityPropertyChanged;
				}
			}
			base.Dispose(disposing);
		}

		public event EventHandler<PropertyChangedEventFullArgs> PropertyChanged;

		public INotifyPropertyChanged Entity {
			get => _entity;
			set {
				var oldEntity = _entity;
				// Reference comparison, so assigning the same entity again neither resubscribes
				// nor rebuilds the cache.
				if (value != oldEntity) {
					if (oldEntity != null)
						oldEntity.PropertyChanged -= OnEntityPropertyChanged;
					if (value != null)
						value.PropertyChanged += OnEntityPropertyChanged;
					_entity = value;
					UpdateProperties();
				}
			}
		}
		INotifyPropertyChanged _entity;

		public string SubscribedPropertyNames {
			get => string.Join(Separator, _subscribedPropertyNames);
			set {
				// Null clears the list; names are not trimmed, so a space after a separator
				// becomes part of the next name and that name matches no property.
				_subscribedPropertyNames = value?.Split(Separators, StringSplitOptions.None) ?? Array.Empty<string>();
				UpdateProperties();
			}
		}
		IList<string> _subscribedPropertyNames = Array.Empty<string>();

		void UpdateProperties() {
			_properties = _entity?
				.GetType()
				.GetProperties()
				.Where(p => p.CanRead && p.CanWrite && (_subscribedPropertyNames?.Contains(p.Name) ?? false))
				.ToArray() ?? Array.Empty<PropertyInfo>();
			// These values become the old values reported by the first change of each property.
			_currentValues = _properties.Select(p => p.GetValue(_entity)).ToArray();
		}

		static readonly string Separator = CultureInfo.InvariantCulture.TextInfo.ListSeparator;
		static readonly string[] Separators = new string[] { Separator };

		IList<object> _currentValues = Array.Empty<object>();
		IList<PropertyInfo> _properties = Array.Empty<PropertyInfo>();

		int IndexOfProperty(string name) {
			for (int i = 0; i < _properties.Count; i++) {
				if (_properties[i].Name == name)
					return i;
			}
			// Names not subscribed, including a null or empty name, give -1 and are ignored by the
			// caller.
			return -1;
		}

		void OnEntityPropertyChanged(object sender, PropertyChangedEventArgs e) {
			var name = e.PropertyName;
			var i = IndexOfProperty(name);
			if (i >= 0) {
				var oldValue = _currentValues[i];
				var newValue = _properties[i].GetValue(sender);
				// Object.Equals handles null on either side and compares boxed value types by
				// value, so setting an equal value raises nothing.
				if (!Equals(newValue, oldValue)) {
					_currentValues[i] = newValue;
					PropertyChanged?.Invoke(sender, new PropertyChangedEventFullArgs(name, oldValue, newValue));
				}
			}
		}
	}
}
