/*
 * Attaches an arbitrary object to a Task through one shared static dictionary keyed by weak
 * references, so a tag does not keep its task alive. Tag and GetTag both locate the existing key
 * through GetWeakReference, a linear scan that also removes entries whose task has been collected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ZalriVia.Common.Utilities.Extensions
{
	public static class TaskExtensions
	{

		private static readonly Dictionary<WeakReference<Task>, object> _tagDictionary = new Dictionary<WeakReference<Task>, object>();


		public static void Tag(this Task task, object tag)
		{
			if (task == null)
			{
				return;
			}

			// Reuse the existing key if the task is already tagged: WeakReference keys compare by
			// reference, so a fresh one would add a second entry instead of replacing the tag.
			var weakReference = GetWeakReference(task);
			if(weakReference == null)
			{
				weakReference = new WeakReference<Task>(task);
			}

			_tagDictionary[weakReference] = tag;
		}

		public static object GetTag(this Task task)
		{
			var weakReference = GetWeakReference(task);

			if (weakReference == null)
			{
				return null;
			}

			return _tagDictionary[weakReference];
		}








		#region Support




		private static WeakReference<Task> GetWeakReference(Task localTask)
		{

			// Scan a snapshot copy so dead entries can be removed while looping.
			foreach (var localKey in _tagDictionary.ToList())
			{
				var key = localKey.Key;

				//---- Clean up dead references
				if (!key.TryGetTarget(out var actualTask))
				{
					_tagDictionary.Remove(key);
					continue;
				}

				if (ReferenceEquals(localTask, actualTask))
				{
					return key;
				}
			}

			return null;
		}








		#endregion
	}
}
