/*
 * Keeps one shared instance that owns every parameter, the settings parameter set, the application
 * flags and a log list, and picks out which parameters to send. The constructor hands an empty
 * list to SettingParameters and then copies it into Container, so Container is a snapshot of that
 * list as it stood when the SettingParameters constructor returned. GetWritableList reads the
 * command version and operation mode from Param. It keeps only the writable parameters that pass
 * both CommandSelector checks.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using EventEditor.Core.Models.FaParameters;
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.Utility;

namespace EventEditor.Core.Models
{
    public class CoreModel
    {
        /// <summary>通信で送信する<see cref="IParameter"/>の一覧を返します。</summary>
        /// <returns>通信で送信する<see cref="IParameter"/>の一覧。</returns>
        public IEnumerable<IParameter> GetWritableList()
        {
            // The version and mode are read once here, so a later change to them is not seen by a
            // result already obtained.
            var version = Param.CommandVer.Value;
            var operation = Param.OperationMode.Value;

            // The query is deferred: IsWritable and the selectors are evaluated when the result is
            // enumerated. An operation mode ModeSelector does not handle throws
            // ArgumentOutOfRangeException at that point.
            return from item in Container where item.IsWritable where CommandSelector.VersionSelector(item, version) where CommandSelector.ModeSelector(item, operation) select item;
        }

        /// <summary>EventEditorに持たせる値全てのContainer。</summary>
        public IReadOnlyList<IParameter> Container { get; }

        /// <summary>アプリケーションが直接使用している<see cref="IParameter"/>を外部に公開しています。</summary>
        public SettingParameters Param { get; }
        
        /// <summary>アプリケーションの使用している内部設定を外部に公開しています。</summary>
        public ApplicationSettings AppSettings { get; }
        
        /// <summary>テキストエディタを除いた履歴ファイルを作成するエントリ項目です。</summary>
        public ObservableCollection<string> LogCollection { get; }

        /// <summary><see cref="CoreModel"/>はシングルトンとして動作する必要があるので、クラス内でインスタンスを作成して返していきます。</summary>
        public static CoreModel Get { get; } = new CoreModel();

        /// <summary>シングルトンとして動作させるため、外部からのインスタンス生成を禁止します。</summary>
        private CoreModel()
        {
            AppSettings = new ApplicationSettings();
            
            var container = new List<IParameter>();
            
            Param = new SettingParameters(container);
            // A copy, so anything added to the local list afterwards does not reach Container.
            Container = new List<IParameter>(container);
            
            LogCollection = new ObservableCollection<string>();
        }
        /// <summary>イベントファイルを作成したagentの種類を設定しています。</summary>
        public static string EditorInfo { get; } = "## Created by FA-9600 Event Editor ver." + FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).ProductVersion;
        /// <summary>イベントファイルの1行目に使用する文法です。</summary>
        public static string Header { get; } = EditorInfo + "\r\n"; 
    }
}
