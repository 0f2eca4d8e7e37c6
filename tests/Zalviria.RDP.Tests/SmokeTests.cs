using NUnit.Framework;
namespace Zalviria.RDP.Tests { public class SmokeTests { [Test] public void Runs() { Assert.That(1, Is.EqualTo(1)); } } }
