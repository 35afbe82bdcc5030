/*
 * Runs the program's unit calls through HttpClientSingleton against a StandIn server. Each test
 * starts the server on a free port and disposes it afterwards. The tests save the core to an event
 * number, reset the core with Dispose, and load the event back. They then check values, the log,
 * error cases, the event-name list and the 1-based lines returned by GetCsvBuffer.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using EventEditor.HttpConnection;
using EventEditor.Tests.Core;
using FenveLia.FA9600.Enums.Video;
using Microsoft.AspNetCore.Builder;
using Xunit;

namespace EventEditor.Tests.Program
{
    /// <summary>The program's jobs that talk to the unit, through HttpClientSingleton against the unit's stand-in.</summary>
    public sealed class UnitConnectionTests : CoreTestBase, IAsyncLifetime
    {
        private WebApplication _unit;
        private string _address;

        public Task InitializeAsync()
        {
            _unit = UnitServer.StandIn.Start(0);
            // Port 0 makes the server pick a free port. Authority keeps only host and port, which
            // is the form the client calls take.
            _address = new Uri(_unit.Urls.First()).Authority;
            return Task.CompletedTask;
        }

        public async Task DisposeAsync() => await _unit.DisposeAsync();

        [Fact]
        public async Task SaveThenLoadSetsTheParametersAndFillsTheLog()
        {
            Core.Param.EventName.Value = "Show5";
            Fs1.Synchronizer.HPhase.Value = 12;
            await HttpClientSingleton.Get.SetEventData(_address, 5);

            // Dispose resets the shared core between save and load. The assertions below can
            // therefore pass only through what came back from the server.
            Dispose();
            await HttpClientSingleton.Get.GetEventData(_address, 5);

            Assert.Equal("Show5", Core.Param.EventName.Value);
            Assert.Equal(12, Fs1.Synchronizer.HPhase.Value);
            Assert.True(Fs1.Synchronizer.HPhase.IsWritable);
            Assert.Contains(Core.LogCollection, l => l.EndsWith("\"Sync,FS1,Sync H Phase,12\" has been read."));
            // Event 181 lies outside 1..100 and was never saved, so the server answers NotFound.
            // GetEventData surfaces that as FileNotFoundException.
            await Assert.ThrowsAsync<FileNotFoundException>(() => HttpClientSingleton.Get.GetEventData(_address, 181));
            // An error status from the unit is not taken for a save.
            await Assert.ThrowsAsync<HttpRequestException>(() => HttpClientSingleton.Get.SetEventData(_address + "/none", 5));

            // The loaded event saves back to the same lines.
            await HttpClientSingleton.Get.GetEventData(_address, 5);
            await HttpClientSingleton.Get.SetEventData(_address, 6);
            // Both events are fetched as raw lines and compared one by one.
            Assert.Equal(await Lines(5), await Lines(6));
        }

        private async Task<string[]> Lines(int num) =>
            (await HttpClientSingleton.Get.GetCsvBuffer(_address, num, CancellationToken.None)).Select(l => l.Command).ToArray();

        [Fact]
        public async Task RefreshGivesTheSavedNameAtItsPosition()
        {
            Core.Param.EventName.Value = "Show7";
            await HttpClientSingleton.Get.SetEventData(_address, 7);

            var model = await HttpClientSingleton.Get.GetEventName(_address);

            // The list holds all 100 events. Unsaved ones are named Event plus their number, and
            // index 6 is event 7.
            Assert.Equal(100, model.Names.Count);
            Assert.Equal("Show7", model.Names[6]);
            Assert.Equal("Event1", model.Names[0]);
        }

        [Fact]
        public async Task RemoteSearchFetchNumbersTheLinesFromOne()
        {
            await HttpClientSingleton.Get.SetEventData(_address, 3);

            var lines = (await HttpClientSingleton.Get.GetCsvBuffer(_address, 3, CancellationToken.None)).ToList();

            Assert.Equal(1, lines[0].LineNumber);
            Assert.StartsWith("## Created by", lines[0].Command);
            Assert.Equal(2, lines[1].LineNumber);
        }

        [Fact]
        public async Task LoadedCrossConverterInputForcesTheUhdLinkB()
        {
            Fs1.Synchronizer.InputSource.Value = InputSources.CROSS_CONVERTER;
            // UhdLink is made not writable before the save, so the file carries no line for it.
            Core.Param.Video.Common.UhdLink.IsWritable = false;
            await HttpClientSingleton.Get.SetEventData(_address, 9);

            Dispose();
            await HttpClientSingleton.Get.GetEventData(_address, 9);

            Assert.Equal(InputSources.CROSS_CONVERTER, Fs1.Synchronizer.InputSource.Value);
            // After the load, UhdLink is LINK_B and writable even though the file had no line for
            // it.
            Assert.Equal(InputUhdLink.LINK_B, Core.Param.Video.Common.UhdLink.Value);
            Assert.True(Core.Param.Video.Common.UhdLink.IsWritable);
        }
    }
}
