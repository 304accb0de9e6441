/*
 * Event data for communication notifications: the kind of traffic and its text, such as the
 * request or reply XML.
 */
using System;

namespace FENDANIA.Communication
{
    public class CommEventArgs : EventArgs
    {
        public eCommType commType;
        public String data;
        public CommEventArgs(eCommType commType, string data)
        {
            this.commType = commType;
            this.data = data;
        }
    }
}
