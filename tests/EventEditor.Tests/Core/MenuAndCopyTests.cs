/*
 * Checks the EnumUtility menus and the colour-processor copy methods on FS1. The menu test checks
 * which members each collection leaves out, the alias labels and the filters. The copy test pairs
 * the old and new parameters of a group by name and gives each source and target opposite states.
 * It then runs the copy one way and then the other, checking the value and writable flag of every
 * pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EventEditor.Core.Models;
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.Utility;
using FenveLia.FA9600.Enums.Audio;
using FenveLia.FA9600.Enums.Common;
using FenveLia.FA9600.Enums.Video;
using Xunit;

namespace EventEditor.Tests.Core
{
    /// <summary>The enum menus, and the colour-processor copies across their version split.</summary>
    public class MenuAndCopyTests : CoreTestBase
    {
        [Fact]
        public void MenusLeaveOutIgnoredMembersAndShowAliasesAndFilters()
        {
            // The menu is expected to omit the first CommandVersion member.
            Assert.Equal(Enum.GetValues<CommandVersion>().Skip(1), EnumUtility.GetCollection<CommandVersion>());
            Assert.DoesNotContain(InputSources.CROSS_CONVERTER, EnumUtility.GetCollection<InputSources>());
            Assert.Contains(InputSources.Genlock, EnumUtility.GetCollection<InputSources>());
            Assert.Equal(new[] { SystemMode.SimulModeUhd, SystemMode.DualMode, SystemMode.CubeLutMode }, EnumUtility.GetCollection<SystemMode>());

            Assert.Equal("5.2", CommandVersion.Ver5Rev2.GetAlias());
            // The index chooses among the member's labels.
            Assert.Equal("Video (HDMI OUT)", ExOutputSource.Video.GetAlias(2));
            Assert.Equal("Video", ExOutputSource.Video.GetAlias(9));   // past the last label: the name

            Assert.Equal(new[] { "Upper", "FA-96MADI" }, AudioSource.MADI_Input1.GetFilters());
            Assert.Empty(AudioSource.Ch1to4.GetFilters());
        }

        [Fact]
        public void ColourVersionCopiesCarryEveryValueAndWritableAcrossTheSplit()
        {
            var cp = Fs1.ColorProcess;
            var knee = cp.Knee;
            var ycc = cp.YCbCr;
            var amp = cp.ProcessAmp.Control[ProcessAmpOrders.Post];

            // Knee keeps its old names bare and marks the new ones with Ver38, while YCbCr and the
            // post Process Amp mark their old ones with Old. The expected counts catch a pair lost
            // to a renamed property.
            CheckCopies(knee, "", "Ver38", 9, knee.CopyFrom36to38, knee.CopyFrom38to36);
            CheckCopies(ycc, "Old", "", 4, ycc.CopyFrom38To39, ycc.CopyFrom39To38);
            CheckCopies(amp, "Old", "", 5, amp.CopyFrom38To39, amp.CopyFrom39To38);
        }

        /// <summary>Pairs OldPrefix+Name with Name+NewSuffix and checks the copy both ways.</summary>
        private static void CheckCopies(object g, string oldPrefix, string newSuffix, int count, Action up, Action down)
        {
            // Only IParameter properties take part, and any other property of the group is
            // ignored.
            var props = g.GetType().GetProperties().Where(p => typeof(IParameter).IsAssignableFrom(p.PropertyType)).ToList();
            // A property X pairs with XVer38 for Knee, and OldX pairs with X for the others. The n
            // != o test only matters when prefix and suffix are both empty.
            var pairs = (from o in props
                         where o.Name.StartsWith(oldPrefix)
                         from n in props
                         where n != o && n.Name == o.Name[oldPrefix.Length..] + newSuffix
                         select (Old: (IParameter)o.GetValue(g), New: (IParameter)n.GetValue(g))).ToList();
            Assert.Equal(count, pairs.Count);

            // Check sets fresh states before each copy, so the down direction does not depend on
            // what the up copy left behind.
            Check(pairs.Select(p => (p.Old, p.New)).ToList(), up);
            Check(pairs.Select(p => (p.New, p.Old)).ToList(), down);
        }

        private static void Check(List<(IParameter From, IParameter To)> pairs, Action copy)
        {
            // Each source gets its own state and each target the opposite one, so a missed or crossed copy shows.
            int numbers = 0, enums = 0;
            foreach (var (from, to) in pairs)
            {
                // Numbers and enums keep separate counters, so each kind cycles through its states
                // starting at 0.
                var k = from is NumberParameter ? numbers++ : enums++;
                Set(from, k, true);
                Set(to, k, false);
            }
            copy();
            foreach (var (from, to) in pairs)
            {
                Assert.Equal(Value(from), Value(to));
                Assert.Equal(from.IsWritable, to.IsWritable);
            }
        }

        private static void Set(IParameter p, int k, bool source)
        {
            // Sources with k of 0 and 1 are writable, those with 2 and 3 are not, and the pattern
            // repeats. Targets get the opposite, so k = 2 gives a non-writable source and a
            // writable target.
            p.IsWritable = source == (k / 2 % 2 == 0);
            // A source with k = 0 gets Min + Step, and one with k = 1 gets Min + 2·Step. The
            // target starts at Max, which differs as long as the source value stays below it.
            if (p is NumberParameter n) { n.Value = source ? n.Min + n.Step * (k + 1) : n.Max; return; }
            var v = p.GetType().GetProperty("Value");
            // Enums alternate between members 0 and 1 by k, with source and target opposite. For
            // example, k = 1 gives source 1 and target 0.
            v.SetValue(p, Enum.ToObject(v.PropertyType, source == (k % 2 == 0) ? 0 : 1));
        }
    }
}
