/*
 * Creates one set of red, green, blue and master level parameters, named "<section> LevelR",
 * "LevelG", "LevelB" and "Level Master". The three colour channels share the slave range and
 * initial value, while the master gets its own range. Step, decimal places, tags and versions are
 * common to all four.
 */
using System.Collections.Generic;
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.tags;
using EventEditor.Core.Utility;

// ReSharper disable once CheckNamespace
namespace EventEditor.Core.Models.FaParameters.Videos.ColorProcesses
{
    public class RgbmComponent
    {
        public RgbmComponent(ICollection<IParameter> container, string section,
            decimal slaveMin, decimal slaveMax, decimal slaveInit,
            decimal masterMin, decimal masterMax, decimal masterInit,
            decimal step, int decimalPlace,
            IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            var listTags = Tag.CreateTags(tagSource);
            var versions = VersionUtility.VersionCopy(versionSource);

            R = container.CreateParameter($"{section} LevelR",
                slaveMin, slaveMax, slaveInit, step, decimalPlace,
                listTags, versions);
            G = container.CreateParameter($"{section} LevelG",
                slaveMin, slaveMax, slaveInit, step, decimalPlace,
                listTags, versions);
            B = container.CreateParameter($"{section} LevelB",
                slaveMin, slaveMax, slaveInit, step, decimalPlace,
                listTags, versions);
            // Only M reads the master arguments. A caller that passes the same values for master
            // and slave gets four channels with identical ranges and defaults.
            M = container.CreateParameter($"{section} Level Master",
                masterMin, masterMax, masterInit, step, decimalPlace,
                listTags, versions);
        }

        public NumberParameter R { get; }
        public NumberParameter G { get; }
        public NumberParameter B { get; }
        public NumberParameter M { get; }
    }
}
