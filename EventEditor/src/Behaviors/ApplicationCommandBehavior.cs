/*
 * Lets a WPF window close through the standard Close command: on attach it registers a binding
 * whose can-execute handler always allows Close and whose executed handler closes the window.
 */
using System.Windows.Input;

namespace EventEditor.Behaviors
{
    /// <summary>
    /// ウィンドウで閉じるコマンドを使えるようにするビヘイビアです。<br/>
    /// </summary>
    public class ApplicationCommandBehavior : System.Windows.Interactivity.Behavior<System.Windows.Window>
    {
        protected override void OnAttached()
        {
            base.OnAttached();

            // 指定したコマンドの UI をサポートするハンドラーを宣言します。
            CommandBinding commandBinding = new CommandBinding(
               ApplicationCommands.Close,               // サポート対象のコマンド。
               new ExecutedRoutedEventHandler(CloseCommandExecuted), //  コマンド ソースがコマンドを呼び出すたびに発生するイベントのハンドラー。
               new CanExecuteRoutedEventHandler(CloseCommandCanExecute)); // コマンド ターゲットがコマンドを実行できるかどうかを判断するイベントのハンドラー。

            // Because the binding is on the window itself, Close commands routed up from controls
            // inside it reach these handlers.
            this.AssociatedObject.CommandBindings.Add(commandBinding);
        }

        private void CloseCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
            // Marking the query handled stops it from routing further, so no outer binding decides
            // whether Close is enabled.
            e.Handled = true;
        }

        private void CloseCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            this.AssociatedObject.Close();
            e.Handled = true;
        }
    }
}
