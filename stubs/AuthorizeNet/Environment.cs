// Stand-in for AuthorizeNet.Environment (payment SDK): names the gateway a request would go to; none is called.
namespace AuthorizeNet
{
    public sealed class Environment
    {
        public static readonly Environment SANDBOX = new Environment("SANDBOX");
        public static readonly Environment PRODUCTION = new Environment("PRODUCTION");

        private Environment(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
