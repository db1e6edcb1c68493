/*
 * Event data carrying an integer's value before and after a change; both values are set only in
 * the constructor.
 */
using System;

namespace Octopus.UIFramework.Events
{
    /// <summary>
    /// 值改变事件参数
    /// </summary>
    public class ValueChangedEventArgs : EventArgs
    {
        public ValueChangedEventArgs(int oldValue, int newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public int OldValue { get; private set; }

        public int NewValue { get; private set; }
    }
}
