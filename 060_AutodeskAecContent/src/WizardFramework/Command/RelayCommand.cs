/*
 * Generic WPF command that wraps delegates: an optional pre-step and a required action run by
 * Execute, plus an optional predicate answered by CanExecute. Both Execute and CanExecute cast the
 * untyped command parameter to T before passing it on. CanExecuteChanged is forwarded to
 * CommandManager.RequerySuggested, so WPF's own requery cycle prompts bound controls to ask
 * CanExecute again.
 */
using System;
using System.Windows.Input;
using System.Diagnostics;

namespace Autodesk.Aec.Content.WizardFramework.Command
{
    public class RelayCommand<T> : ICommand
    {
        #region 字段

        //封装的Execute执行方法
        private readonly Action<T> _execute;
        /// <summary>
        /// Optional step run just before _execute on every Execute; it stays null unless the
        /// three-argument constructor is used.
        /// </summary>
        private readonly Action<T> _preExecute;
        //封装的CanExecute执行方法
        private readonly Predicate<T> _canExecute;

        #endregion//字段

        #region 构造

        /// <summary>
        /// 无条件true执行命令
        /// </summary>
        /// <param name="execute">执行的操作</param>
        public RelayCommand(Action<T> execute)
            : this(execute, null) { }

        /// <summary>
        /// 命令创建，并指定执行操作并判断当前执行状态以便立即调用执行方法
        /// </summary>
        /// <param name="execute">执行的操作</param>
        /// <param name="canExecute">进行当前批次检查</param>
        public RelayCommand(Action<T> execute, Predicate<T> canExecute)
        {
            // Only execute is required; a null canExecute means the command is always executable.
            if (execute == null)
                throw new ArgumentNullException("execute");

            _execute = execute;
            _canExecute = canExecute;
        }


        /// <summary>
        /// Chains to the two-argument constructor first, so the null check on execute still
        /// applies; preExecute itself may be null.
        /// </summary>
        public RelayCommand(Action<T> preExecute,Action<T> execute, Predicate<T> canExecute)
            : this( execute,  canExecute)
        {
            _preExecute = preExecute;
        }

        #endregion//构造

        #region 方法

        [DebuggerStepThrough]
        public bool CanExecute(object parameter)
        {
            // The cast (T)parameter throws InvalidCastException for a parameter of another type,
            // and NullReferenceException for a null parameter when T is a value type.
            return _canExecute == null ? true : _canExecute((T)parameter);
        }

        #endregion//方法

        #region 事件

        //CanExecute状态发生变化，命令管理器触发该事件
        public event EventHandler CanExecuteChanged
        {
            // Handlers are attached only when a predicate exists, since without one CanExecute is
            // always true and never changes.
            add { if (_canExecute != null) CommandManager.RequerySuggested += value; }
            remove { if (_canExecute != null) CommandManager.RequerySuggested -= value; }
        }

        #endregion//事件

        #region ICommand成员

        /// <summary>
        /// Execute does not consult CanExecute; callers or WPF must check it first.
        /// </summary>
        public void Execute(object parameter)
        {
            if (_preExecute != null)
            {
                this._preExecute((T)parameter);
            }
            _execute((T)parameter);
        }

        #endregion//ICommand成员
    }
}
