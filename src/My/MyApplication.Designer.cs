#pragma warning disable

namespace GetAccessData.My
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "16.0.0.0")]
    internal partial class MyApplication : global::Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase
    {
        [global::System.STAThread]
        internal static void Main(string[] args)
        {
            new MyApplication().Run(args);
        }

        protected override void OnCreateMainForm()
        {
            MainForm = new global::GetAccessData.Form1();
        }
    }
}
