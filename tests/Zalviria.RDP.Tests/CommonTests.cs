using System;
using NUnit.Framework;
using Zalviria.RDP.Common.Converters;
using Zalviria.RDP.Common.Entities;

namespace Zalviria.RDP.Tests
{
    public class CommonTests
    {
        [Test]
        public void InstanceConverterAcceptsOneToNinetyNineOnly()
        {
            var converter = new InstanceConverter();
            Assert.That(converter.ConvertFrom(null, null, "99"), Is.EqualTo(99));
            Assert.Throws<FormatException>(() => converter.ConvertFrom(null, null, "0"));
            Assert.Throws<FormatException>(() => converter.ConvertFrom(null, null, "100"));
        }

        [Test, SetCulture("fr-FR")]
        public void UserSettingsDatesTravelAsFormattedText()
        {
            var settings = new ERemoteUserSettings();
            settings.AccessAllowedTill = new DateTime(2026, 3, 4, 18, 30, 0);
            Assert.That(settings.AccessAllowedTillString, Is.EqualTo("Mar 04, 2026 18:30:00"));
            Assert.That(settings.AccessAllowedTill, Is.EqualTo(new DateTime(2026, 3, 4, 18, 30, 0)));
            settings.AccessAllowedTillString = " ";
            Assert.That(settings.AccessAllowedTill, Is.EqualTo(DateTime.MinValue));

            var activity = new ERemoteActivity { LoginTime = new DateTime(2026, 3, 4, 18, 30, 0), LogoutTime = new DateTime(2026, 3, 4, 20, 0, 0) };
            Assert.That(activity.Duration, Is.EqualTo("01:30:00"));
        }
    }
}
