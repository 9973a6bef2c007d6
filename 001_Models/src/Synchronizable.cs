/*
 * Pushes a model and every model it holds to the controller. Synchronize reflects over the
 * object's public properties. It recurses into Synchronizable values, into the items of
 * ObservableCollection properties and into the values of input or output point dictionaries. Only
 * after that does it hand the object itself to the controller's Sync. Nested models are therefore
 * synced before their owner, and a CuttingSystem only passes the call on to its children.
 */
using InternalComms;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Models
{
	public class Synchronizable
	{
		protected ICNC _cnc;

		public Synchronizable(ICNC cnc)
		{
			_cnc = cnc;
		}

		public void Synchronize()
		{
			// Get all public properties
			var properties = this.GetType().GetProperties();

			// Find all properties concerning synchronization
			foreach (var property in properties)
			{
				// A property named Instance is never walked, whatever its type.
				if (!property.Name.Equals("Instance"))
				{
					// Check property type
					Type propertyType = property.PropertyType;

					// If the property is an ObservableCollection<T>, iterate over its items and synchronize
					if (propertyType.IsGenericType &&
							!propertyType.IsGenericTypeDefinition &&
							propertyType.GetGenericTypeDefinition() == typeof(System.Collections.ObjectModel.ObservableCollection<>))
					{
						// Get property value
						dynamic value = property.GetValue(this, null);
						if (value != null)
						{
							foreach (var item in value)
							{
								// IsSubclassOf is false for an item whose type is exactly
								// Synchronizable, so such items are not synced.
								if (item.GetType().IsSubclassOf(typeof(Synchronizable)))
								{
									item.GetType()
											.GetMethod("Synchronize")
											.Invoke(item, null);
								}
							}
						}
					}
					// If the property is a Dictionary with values as dependent objects, iterate over the values
					else if (((property.GetValue(this, null) as Dictionary<InputFunction, InputPoint>) != null) ||
										((property.GetValue(this, null) as Dictionary<OutputFunction, OutputPoint>) != null))
					{
						// Get property value
						dynamic value = property.GetValue(this, null);
						if (value != null)
						{
							// Only dictionary values are synced. A dictionary with any other key
							// or value types fails both casts above and is not walked.
							foreach (var item in value.Values)
							{
								if (item.GetType().IsSubclassOf(typeof(Synchronizable)))
								{
									item.GetType()
											.GetMethod("Synchronize")
											.Invoke(item, null);
								}
							}
						}
					}
					else if (propertyType.IsSubclassOf(typeof(Synchronizable)))
					{
						// Get property value
						var value = property.GetValue(this, null);
						// A null property value is skipped rather than synced.
						if (value != null)
						{
							value.GetType()
										.GetMethod("Synchronize")
										.Invoke(value, null);
						}

					}
				}
			}

			// Sync properties
			if (this.GetType() != typeof(CuttingSystem)) // Special case: CuttingSystem itself is not synced
				_cnc.Sync(this);
		}
	}
}
