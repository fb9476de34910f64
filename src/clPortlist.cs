namespace NodeWatch
{
    /// <summary>
    /// One port entry of a node address: protocol "TCP" or "UDP", the range StartPort..EndPort, and
    /// Exclude ("Nicht") when the ports must be closed instead of open.
    /// </summary>
    public class clPortlist
    {
        public string Address;
        public string Protocol;
        public bool Active;
        public bool Exclude;
        public int StartPort;
        public int EndPort;
        public string Text;

        public clPortlist(string Address, string Protocol, bool Active, bool Exclude, int StartPort, int EndPort, string Text)
        {
            this.Address = Address;
            this.Protocol = Protocol;
            this.Active = Active;
            this.Exclude = Exclude;
            this.StartPort = StartPort;
            this.EndPort = EndPort;
            this.Text = Text;
        }
    }
}
