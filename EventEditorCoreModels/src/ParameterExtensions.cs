using System.Collections.Generic;
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.Utility;
using static EventEditor.Core.tags.Tag;

namespace EventEditor.Core.Models
{
    public static class ParameterExtensions
    {
        /// <summary>
        /// <see langword="enum"/>の<see cref="EnumParameter{TEnum}"/>を生成してコンテナに格納します。
        /// </summary>
        /// <typeparam name="TEnum">生成する<see langword="enum"/></typeparam>
        /// <param name="container">格納するコンテナ。</param>
        /// <param name="command">送信時に使用するコマンド。</param>
        /// <param name="init">初期値。</param>
        /// <param name="tags">Tag一覧。</param>
        /// <param name="existVersion">使用可能なバージョン。</param>
        /// <returns>生成したパラメータ。</returns>
        public static EnumParameter<TEnum> CreateParameter<TEnum>(this ICollection<IParameter> container, string command, TEnum init, IEnumerable<string> tags, IEnumerable<CommandVersion> existVersion) where TEnum : struct
        {
            // The tags and versions are copied with null turned into empty lists, so null
            // arguments are allowed and later changes by the caller do not reach the parameter.
            var p = new EnumParameter<TEnum>(command, init, tags.CreateTags(), existVersion.VersionCopy(), ParameterType.Decimal);

            container.Add(p);

            return p;
        }

        /// <summary>
        /// <see langword="enum"/>の<see cref="EnumParameter{TEnum}"/>を生成してコンテナに格納します。<br/>
        /// 生成時にパラメータの<see cref="ParameterType"/>を指定できます。
        /// </summary>
        /// <typeparam name="TEnum">生成する<see langword="enum"/></typeparam>
        /// <param name="container">格納するコンテナ。</param>
        /// <param name="command">送信時に使用するコマンド。</param>
        /// <param name="init">初期値。</param>
        /// <param name="tags">Tag一覧。</param>
        /// <param name="existVersion">使用可能なバージョン。</param>
        /// <returns>生成したパラメータ。</returns>
        public static EnumParameter<TEnum> CreateParameter<TEnum>(this ICollection<IParameter> container, string command, TEnum init, IEnumerable<string> tags, IEnumerable<CommandVersion> existVersion, ParameterType type) where TEnum : struct
        {
            // Same as the overload above but with a caller-chosen ParameterType instead of
            // Decimal.
            var p = new EnumParameter<TEnum>(command, init, tags.CreateTags(), existVersion.VersionCopy(), type);

            container.Add(p);

            return p;
        }

        /// <summary>
        /// <see langword="enum"/>の<see cref="EnumParameter{TEnum}"/>を生成してコンテナに格納します。
        /// </summary>
        /// <typeparam name="TEnum">生成する<see langword="enum"/></typeparam>
        /// <param name="container">格納するコンテナ。</param>
        /// <param name="command">送信時に使用するコマンド。</param>
        /// <param name="aliasCommands">送信時に省略して代用できるコマンド。</param>
        /// <param name="init">初期値。</param>
        /// <param name="tags">Tag一覧。</param>
        /// <param name="existVersion">使用可能なバージョン。</param>
        /// <returns>生成したパラメータ。</returns>
        public static EnumParameter<TEnum> CreateParameter<TEnum>(this ICollection<IParameter> container, string command, List<string> aliasCommands,TEnum init, IEnumerable<string> tags, IEnumerable<CommandVersion> existVersion) where TEnum : struct
        {
            // aliasCommands is passed on as it is; ParameterBase copies it, so later changes to the
            // caller's list do not reach the parameter.
            var p = new EnumParameter<TEnum>(command, aliasCommands, init, tags.CreateTags(), existVersion.VersionCopy(), ParameterType.Decimal);

            container.Add(p);

            return p;
        }

        /// <summary>
        /// <see langword="enum"/>の<see cref="EnumParameter{TEnum}"/>を生成してコンテナに格納します。
        /// <br/>第6引数が<see langword="true"/>ならば登録されます。
        /// </summary>
        /// <typeparam name="TEnum">生成する<see langword="enum"/></typeparam>
        /// <param name="container">格納するコンテナ。</param>
        /// <param name="command">送信時に使用するコマンド。</param>
        /// <param name="init">初期値。</param>
        /// <param name="tags">Tag一覧。</param>
        /// <param name="existVersion">使用可能なバージョン。</param>
        /// <param name="isRegistration">登録するか。</param>
        /// <returns>生成したパラメータ。</returns>
        public static EnumParameter<TEnum> CreateParameterWithRegistered<TEnum>(this ICollection<IParameter> container, string command, TEnum init, IEnumerable<string> tags, IEnumerable<CommandVersion> existVersion, bool isRegistration) where TEnum : struct
        {
            // The parameter is always built and returned; isRegistration only controls whether it
            // goes into the container, and an unregistered one is not part of GetWritableList.
            var p = new EnumParameter<TEnum>(command, init, tags.CreateTags(), existVersion.VersionCopy(), ParameterType.Decimal);

            if (isRegistration)
                container.Add(p);

            return p;
        }

        /// <summary>
        /// <see langword="decimal"/>の<see cref="NumberParameter"/>を生成してコンテナに格納します。
        /// </summary>
        /// <param name="container">格納するコンテナ。</param>
        /// <param name="command">送信時に使用するコマンド。</param>
        /// <param name="min">最小値。</param>
        /// <param name="max">最大値。</param>
        /// <param name="init">初期値。</param>
        /// <param name="step">増減の間隔。</param>
        /// <param name="decimalPlace">小数点以下何桁まで使用するか。</param>
        /// <param name="tags">Tag一覧。</param>
        /// <param name="existVersion">使用可能なバージョン。</param>
        /// <returns>生成したパラメータ。</returns>
        public static NumberParameter CreateParameter(this ICollection<IParameter> container, string command, decimal min, decimal max, decimal init, decimal step, int decimalPlace, IEnumerable<string> tags, IEnumerable<CommandVersion> existVersion)
        {
            // No alias list and no confidential argument; the NumberParameter constructor chooses
            // those defaults.
            var p = new NumberParameter(command, min, max, init, step, decimalPlace, tags.CreateTags(), existVersion.VersionCopy());

            container.Add(p);

            return p;
        }

        /// <summary>
        /// <see langword="decimal"/>の<see cref="NumberParameter"/>を生成してコンテナに格納します。
        /// 第10に数字を入れると値の保護を行うことが出来ます。
        /// </summary>
        /// <param name="container">格納するコンテナ。</param>
        /// <param name="command">送信時に使用するコマンド。</param>
        /// <param name="min">最小値。</param>
        /// <param name="max">最大値。</param>
        /// <param name="init">初期値。</param>
        /// <param name="step">増減の間隔。</param>
        /// <param name="decimalPlace">小数点以下何桁まで使用するか。</param>
        /// <param name="tags">Tag一覧。</param>
        /// <param name="existVersion">使用可能なバージョン。</param>
        /// <param name="confidential">保護する数。</param>
        /// <returns>生成したパラメータ。</returns>
        public static NumberParameter CreateParameter(this ICollection<IParameter> container, string command, decimal min, decimal max, decimal init, decimal step, int decimalPlace, IEnumerable<string> tags, IEnumerable<CommandVersion> existVersion, int confidential)
        {
            // Passes null aliases and Decimal type explicitly so it can supply confidential.
            var p = new NumberParameter(command,null, min, max, init, step, decimalPlace, tags.CreateTags(), existVersion.VersionCopy(), ParameterType.Decimal, confidential);

            container.Add(p);

            return p;
        }

        /// <summary>
        /// <see langword="decimal"/>の<see cref="NumberParameter"/>を生成してコンテナに格納します。
        /// <br/>第10引数が<see langword="true"/>ならば登録されます。
        /// </summary>
        /// <param name="container">格納するコンテナ。</param>
        /// <param name="command">送信時に使用するコマンド。</param>
        /// <param name="min">最小値。</param>
        /// <param name="max">最大値。</param>
        /// <param name="init">初期値。</param>
        /// <param name="step">増減の間隔。</param>
        /// <param name="decimalPlace">小数点以下何桁まで使用するか。</param>
        /// <param name="tags">Tag一覧。</param>
        /// <param name="existVersion">使用可能なバージョン。</param>
        /// <param name="isRegistration">登録するか。</param>
        /// <returns>生成したパラメータ。</returns>
        public static NumberParameter CreateParameterWithRegistered(this ICollection<IParameter> container, string command, decimal min, decimal max, decimal init, decimal step, int decimalPlace, IEnumerable<string> tags, IEnumerable<CommandVersion> existVersion, bool isRegistration)
        {
            // The parameter is always returned, but it only goes into the container when
            // isRegistration is true.
            var p = new NumberParameter(command, min, max, init, step, decimalPlace, tags.CreateTags(), existVersion.VersionCopy());

            if (isRegistration)
                container.Add(p);

            return p;
        }

        /// <summary>
        /// <see langword="decimal"/>の<see cref="NumberParameter"/>を生成してコンテナに格納します。
        /// </summary>
        /// <param name="container">格納するコンテナ。</param>
        /// <param name="command">送信時に使用するコマンド。</param>
        /// <param name="aliasCommands">送信時に使用しないコマンド。</param>
        /// <param name="min">最小値。</param>
        /// <param name="max">最大値。</param>
        /// <param name="init">初期値。</param>
        /// <param name="step">増減の間隔。</param>
        /// <param name="decimalPlace">小数点以下何桁まで使用するか。</param>
        /// <param name="tags">Tag一覧。</param>
        /// <param name="existVersion">使用可能なバージョン。</param>
        /// <returns>生成したパラメータ。</returns>
        public static NumberParameter CreateParameter(this ICollection<IParameter> container, string command, List<string> aliasCommands,decimal min, decimal max, decimal init, decimal step, int decimalPlace, IEnumerable<string> tags, IEnumerable<CommandVersion> existVersion)
        {
            // Passes 1 as confidential, the same default the plain overload gets.
            var p = new NumberParameter(command,
                                        aliasCommands, 
                                        min, max,
                                        init, step, 
                                        decimalPlace, 
                                        tags.CreateTags(), 
                                        existVersion.VersionCopy(), 
                                        ParameterType.Decimal, 
                                        1);

            container.Add(p);

            return p;
        }

        /// <summary>
        /// <see langword="string"/>の<see cref="StringParameter"/>を生成してコンテナに格納します。
        /// </summary>
        /// <param name="container">格納するコンテナ。</param>
        /// <param name="command">送信時に使用するコマンド。</param>
        /// <param name="init">初期値。</param>
        ///<param name="maxLength">入力の上限。</param>
        /// <param name="tags">Tag一覧。</param>
        /// <param name="existVersion">使用可能なバージョン。</param>
        /// <returns>生成したパラメータ。</returns>
        public static StringParameter CreateParameter(this ICollection<IParameter> container, string command, string init, int maxLength, IEnumerable<string> tags, IEnumerable<CommandVersion> existVersion)
        {
            // maxLength is handed to StringParameter unchecked.
            var p = new StringParameter(command, init, maxLength, tags.CreateTags(), existVersion.VersionCopy());

            container.Add(p);

            return p;
        }

        /// <summary>
        /// <see langword="string"/>の<see cref="MetadataStringParameter"/>を生成してコンテナに格納します。
        /// </summary>
        /// <param name="container">格納するコンテナ。</param>
        /// <param name="command">送信時に使用するコマンド。</param>
        /// <param name="init">初期値。</param>
        ///<param name="maxLength">入力の上限。</param>
        /// <returns>生成したパラメータ。</returns>
        public static MetadataStringParameter CreateParameter(this ICollection<IParameter> container, string command, string init, int maxLength)
        {
            // Takes no tags or versions; the MetadataStringParameter constructor handles those.
            var p = new MetadataStringParameter(command, init, maxLength);

            container.Add(p);

            return p;
        }

        /// <summary>
        /// <see langword="string"/>の<see cref="MetadataStringParameter"/>を生成してコンテナに格納します。
        /// </summary>
        /// <param name="container">格納するコンテナ。</param>
        /// <param name="command">送信時に使用するコマンド。</param>
        /// <param name="init">初期値。</param>
        /// <returns>生成したパラメータ。</returns>
        public static MetadataStringParameter CreateParameter(this ICollection<IParameter> container, string command, string init)
        {
            // The maximum length is fixed at 15 for this overload.
            var p = new MetadataStringParameter(command, init, 15);

            container.Add(p);

            return p;
        }

        /// <summary>
        /// <see langword="enum"/>の<see cref="MetadataEnumParameter{TEnum}"/>を生成してコンテナに格納します。
        /// </summary>
        /// <typeparam name="TEnum">生成する<see langword="enum"/></typeparam>
        /// <param name="container">格納するコンテナ。</param>
        /// <param name="command">送信時に使用するコマンド。</param>
        /// <param name="init">初期値。</param>
        /// <returns>生成したパラメータ。</returns>
        public static MetadataEnumParameter<TEnum> CreateParameter<TEnum>(this ICollection<IParameter> container, string command, TEnum init) where TEnum : struct
        {
            // Takes no tags, versions or type; the MetadataEnumParameter constructor supplies
            // them.
            var p = new MetadataEnumParameter<TEnum>(command, init);

            container.Add(p);

            return p;
        }
    }
}
