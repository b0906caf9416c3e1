namespace Melbenex.Collections {
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using System.Runtime.InteropServices;

	/// <summary>Represents a thread-safe collection of objects that can be accessed in a FIFO (first-in, first-out) manner.</summary>
	/// <typeparam name="T">The type of the elements contained in the collection.</typeparam>
	/// <remarks>
	/// All public and protected members of this interface are thread safe and may be used concurrently
	/// from multiple threads.
	/// </remarks>
	internal interface IProducerConsumerCollection<T> : IEnumerable<T> {
		/// <summary>Returns the number of elements contained in the collection.</summary>
		/// <returns>The number of elements contained in the collection.</returns>
		/// <remarks>
		/// For instances of <see cref="IProducerConsumerCollection{T}"/> that are backed by a data structure that
		/// has a defined enumeration order (such as a <see cref="Queue{T}"/>), this property should return the
		/// number of elements in the collection at the time when <see cref="IEnumerable{T}.GetEnumerator()"/> was
		/// called. In the case of instances backed by a type continuously changing contents (such as
		/// <see cref="ConcurrentLinkedQueue{T}"/>), modifications made to the collection after the call to
		/// <see cref="IEnumerable{T}.GetEnumerator()"/> was initiated may also be reflected in the count of the
		/// <see cref="IEnumerator{T}"/>.
		/// </remarks>
		int Count { get; }

		/// <summary>Attempts to add an object to the <see cref="IProducerConsumerCollection{T}"/>.</summary>
		/// <param name="item">The object to add to the <see cref="IProducerConsumerCollection{T}"/>.</param>
		/// <returns><c>true</c> if the object was added successfully; otherwise, <c>false</c>.</returns>
		/// <remarks>For instances of ConcurrentQueue{T} and ConcurrentStack{T}, this operation
		/// will always insert the object and return true.</remarks>
		bool TryAdd(T item);

		/// <summary>
		/// Attempts to remove and return an object from the <see cref="IProducerConsumerCollection{T}"/>.
		/// </summary>
		/// <param name="item">
		/// When this method returns, if the object was removed and returned successfully, <param name="item"/> contains the
		/// removed object. If no object was available to be removed, the value is unspecified.
		/// </param>
		/// <returns><c>true</c> if an object was removed and returned successfully; otherwise, <c>false</c>.</returns>
		bool TryTake(out T item);

		/// <summary>
		/// Attempts to return an object from the <see cref="IProducerConsumerCollection{T}"/>.
		/// </summary>
		/// <param name="item">
		/// When this method returns, if an object was returned successfully, <param name="item"/> contains the
		/// removed object. If no object was available to be removed, the value is unspecified.
		/// </param>
		/// <returns><c>true</c> if an object was removed and returned successfully; otherwise, <c>false</c>.</returns>
		/// <remarks>
		/// For instances of <see cref="IProducerConsumerCollection{T}"/> that are backed by a
		/// data structure with a defined enumeration order (such as <see cref="ConcurrentLinkedQueue{T}"/>),
		/// this method will always return successfully with an object that was added with the earliest add
		/// operation (that is the object most likely to be removed).
		/// </remarks>
		bool TryPeek(out T item);

		/// <summary>
		/// Removes a number of items from the queue thereby all items are removed when a number
		/// higher than the current collection size is specified.
		/// </summary>
		/// <param name="count">The number of items to remove. The number may be larger than the number of items in the queue.</param>
		/// <returns>The actual number skkipped.</returns>
		/// <remarks>
		/// This method serves to emulate the semantics of <see cref="Queue{T}.Clear"/>, although
		/// emphasys the differences due to the fundamentally different thread-access model.
		/// </remarks>
		int Skip(int count);

		/// <summary>Removes all items from the queue.</summary>
		/// <remarks>
		/// This method behaves differently from <see cref="Queue{T}.Clear"/> in that it doesn't reset the membership
		/// version which is used to check of collection modifications. Here, we're more in line with the semantics
		/// of a producer-consumer queue, that is the thread doing the clearing is just another thread doing a dequeue
		/// for many purposes.
		/// </remarks>
		void Clear();
	}
}
