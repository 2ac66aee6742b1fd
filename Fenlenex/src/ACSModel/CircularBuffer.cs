using System;
using System.Collections.Generic;

namespace Fenlenex.ACSModel
{
    /// <summary>
    /// This class is used to store multiple objects into a buffer organized like a ring.
    /// This is a thread safe object.
    /// </summary>
    [Serializable]
    public class CircularBuffer
    {
        /// <summary>
        /// Holds the slot of the last write; -1 means nothing has been written yet.
        /// </summary>
        private int _currentIndex;
        private int _bufferLength;
        private List<object> _theBuffer;
        public bool GrowDynamically;
        private bool _isCircular;

        /// <summary>
        /// Current buffer capacity
        /// </summary>
        public int Length
        {
            get { return _bufferLength; }
        }

        /// <summary>
        /// The buffer content
        /// </summary>
        public object[] Buffer
        {
            get
            {
                // The array is sized inside the lock, so a concurrent Add or ClearBuffer
                // cannot change Count between the sizing and the copy.
                object[] _theData;
                lock (_theBuffer)
                {
                    _theData = new object[_theBuffer.Count];
                    // Copying starts at the slot after the last write, which is the oldest entry
                    // once the ring has wrapped. Example: Count 5 with the last write at index 2
                    // copies 3..4 and then 0..2.
                    int i = _currentIndex;
                    i++;
                    if (i >= _theBuffer.Count)
                    {
                        i = 0;
                    }
                    _theBuffer.CopyTo(i, _theData, 0, _theBuffer.Count - i);
                    if (i != 0)
                    {
                        _theBuffer.CopyTo(0, _theData, _theBuffer.Count - i, i);
                    }
                }
                return _theData;
            }
        }

        /// <summary>
        /// True while the next write still fits below the buffer capacity
        /// </summary>
        public bool HasRoom
        {
            get
            {
                // The last write's slot is below the last slot, so the buffer is not yet at
                // capacity.
                return (_currentIndex < _bufferLength - 1);
            }
        }

        /// <summary>
        /// Determines if the buffer is circular
        /// </summary>
        public bool IsCircular
        {
            get
            {
                return _isCircular;
            }
            set
            {
                _isCircular = value;
            }
        }

        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="isCircular">True for a circular buffer </param>
        /// <param name="bufferLength">The maximum capacity</param>
        public CircularBuffer(bool isCircular, int bufferLength)
        {
            _theBuffer = new List<object>();
            _currentIndex = -1;
            _bufferLength = bufferLength;
            _isCircular = isCircular;
        }

        /// <summary>
        /// Use to reset the buffer
        /// </summary>
        public void ClearBuffer()
        {
            // The list is emptied in place, so every caller keeps locking the same object.
            lock (_theBuffer)
            {
                _theBuffer.Clear();
                _currentIndex = -1;
            }
        }

        /// <summary>
        /// Add more data to the buffer
        /// </summary>
        /// <param name="value">The object to be stored</param>
        /// <returns>True on success, false on failure</returns>
        public bool Add(object value)
        {
            lock (_theBuffer)
            {
                // In grow mode the index still advances, but the value is always appended and
                // capacity is never checked.
                _currentIndex++;
                if (!GrowDynamically)
                {
                    // Past capacity, a circular buffer wraps to slot 0 and overwrites; a
                    // non-circular buffer undoes the increment and rejects the value.
                    if (_currentIndex >= _bufferLength)
                        if (_isCircular)
                            _currentIndex = 0;
                        else
                        {
                            _currentIndex--;
                            return false;
                        }
                    // The list grows until it first fills and after that slots are overwritten in
                    // place.
                    if (_theBuffer.Count - 1 < _currentIndex)
                        _theBuffer.Add(value);
                    else
                        _theBuffer[_currentIndex] = value;
                }
                else
                {
                    _theBuffer.Add(value);
                }
                return true;
            }
        }
    }
}
