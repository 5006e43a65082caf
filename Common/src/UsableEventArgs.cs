/*
 * Event arguments that carry one object of any type, with a handler delegate that takes them.
 */
using System;

namespace Common
{
    public delegate void UsableEventHandler(object sender, UsableEventArgs e);

    /// <summary>Event arguments carrying any object.</summary>
    public class UsableEventArgs : EventArgs
    {
        public UsableEventArgs(object args)
        {
            Args = args;
        }

        public object Args { get; set; }
    }
}
