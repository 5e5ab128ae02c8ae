/*
 * Starts the tool as a single instance. It takes a named mutex without waiting; a second launch
 * shows a message and exits, while the first runs the SelectFile form and releases the mutex
 * afterwards only if it acquired it.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace MELBEREN.DalvaNo.MXCheckTool.MXCheckTool.ClientApi
{
  static class Program
  {
    /// <summary>
    /// アプリケーションのメイン エントリ ポイントです。
    /// </summary>
    [STAThread]
    static void Main()
    {
      // 二重起動防止コード
      // 二重起動を検知するための名前をつける
      String mutexName = "MXCheckTool";
      // ↑ Mutexオブジェクト作成
      //（Mutexの初期所有権を要求するか, ミューテックス名）
      Mutex mutex = new Mutex(false, mutexName);
      Boolean hasHandle = false;

      try
      {
        // WaitOne with timeout 0 returns at once; a mutex abandoned by an ended owner counts as
        // acquired.
        try
        {
          // ミューテックスの所有権を要求
          hasHandle = mutex.WaitOne(0, false);
        }
        catch (AbandonedMutexException)
        {
          // 破棄ミューテックスを検知した場合は、所有権を得たものとする
          hasHandle = true;
        }
        // ミューテックス所有者が自分ではなかったら
        if (hasHandle.Equals(false))
        {
          System.Windows.Forms.MessageBox.Show("このツールは複数起動できません。\n実行中のツールを閉じてから起動してください。");

          // 操作終了
          return;
        }
        
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new SelectFile());
      }
      finally
      {
        // ミューテックスの所有権を解除
        if (hasHandle)
        {
          // Released only when owned, since ReleaseMutex throws for a thread that does not own the
          // mutex.
          mutex.ReleaseMutex();
        }
        mutex.Close();
      }
    }
  }
}
