using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Tests
{
    public class TestEventsTests
    {
        [Fact]
        public void startWritesOneLinePerChangeWhileAttached()
        {
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                Assembly.Load("TestEvents").EntryPoint.Invoke(null, null);
            }
            finally
            {
                Console.SetOut(console);
            }
            string line = "This is called when the event fires." + Environment.NewLine;
            Assert.Equal(line + line + line, output.ToString());
        }
    }
}
