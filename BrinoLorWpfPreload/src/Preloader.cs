namespace BrinoLor.Wpf.Preload
{
    /// <summary>
    /// 优化WPF类型缓存加载方法为每个类型创建一个实例，预加载所有WPF类型到WPF类型缓存。
    /// </summary>
    public static class Preloader
    {/// <summary>
     /// 预加载所有WPF类型。
     /// </summary>
        public static void Load()
        {
            //一个高级方法优化。
            new BrinoLor.Wpf.Extensions.WpfStylesPreload();//BrinoLor.Wpf.Extensions，基础库。

            // Each object is created and dropped at once; only the side effect of loading its
            // library matters, so none of these lines can be removed as unused without losing that
            // library's warm-up.
            new BrinoLor.Wpf.Styles.WpfStylesPreload();//BrinoLor.Wpf.Styles，样式文件。

            new BrinoLor.Wpf.Controls.Preload();//BrinoLor.Wpf.Controls，WPF自定义控件。

            new Common.Preload();//BrinoLor.Wpf.Common，WPF公共库。  

            new Ac.WpfControls.IntegerUpDown();//Ac.WpfControls，AutoCAD WPF需要的WPF控件库。 

            new TreeListViewControl.TreeListViewCustom.TextChangedBehavior();//BrinoLor.TreeListViewControl， TreeListView树型列表控件。   

            new HelpWindow.ToolTipModlessWindow.HelpItem();//BrinoLor.HelpWindow帮助窗口控件。  

            // Creating this action loads the Microsoft.Xaml.Behaviors library ahead of the first
            // window.
            new Microsoft.Xaml.Behaviors.Media.PlaySoundAction();//Microsoft.Xaml.Behaviors行为库。 
        } // Load
    }// class
}//namespace
