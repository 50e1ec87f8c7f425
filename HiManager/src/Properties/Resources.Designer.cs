namespace Hi_Manager.Properties {
    /// <summary>
    ///   一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Hi_Manager.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   使用此强类型资源类，为所有资源查找
        ///   重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap aaeonlogo {
            get {
                object obj = ResourceManager.GetObject("aaeonlogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap AMT_alarm_icon {
            get {
                object obj = ResourceManager.GetObject("AMT_alarm_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_add {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_adddevice {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_adddevice", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_addgroup {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_addgroup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_alarm {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_alarm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_alarm_h {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_alarm_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_apply {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_apply", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_clear {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_clear", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_event {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_event", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_event_h {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_event_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_groupmanage {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_groupmanage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_groupmanage_h {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_groupmanage_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_info {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_info", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_info_h {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_info_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_kvm {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_kvm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_kvm_h {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_kvm_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_kvm_port {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_kvm_port", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_nd_scan {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_nd_scan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_pc_poweroff {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_pc_poweroff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_pc_poweron {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_pc_poweron", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_pc_powerreset {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_pc_powerreset", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_power {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_power", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_power_h {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_power_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_recover {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_recover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_recover_h {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_recover_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_remove {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_remove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_removedevice {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_removedevice", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_removegroup {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_removegroup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_rename {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_rename", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_save {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_schedule {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_schedule", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_btn_schedule_h {
            get {
                object obj = ResourceManager.GetObject("AMT_btn_schedule_h", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_close_1 {
            get {
                object obj = ResourceManager.GetObject("AMT_close-1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_close_2 {
            get {
                object obj = ResourceManager.GetObject("AMT_close-2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_Device {
            get {
                object obj = ResourceManager.GetObject("AMT_Device", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_fuction_back {
            get {
                object obj = ResourceManager.GetObject("AMT_fuction_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_group_left {
            get {
                object obj = ResourceManager.GetObject("AMT_group_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_group_right {
            get {
                object obj = ResourceManager.GetObject("AMT_group_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_groupicon {
            get {
                object obj = ResourceManager.GetObject("AMT_groupicon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_homepage {
            get {
                object obj = ResourceManager.GetObject("AMT_homepage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_main_back {
            get {
                object obj = ResourceManager.GetObject("AMT_main_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_menu_back {
            get {
                object obj = ResourceManager.GetObject("AMT_menu_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_mini {
            get {
                object obj = ResourceManager.GetObject("AMT_mini", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_mini_2 {
            get {
                object obj = ResourceManager.GetObject("AMT_mini-2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_rec_cd {
            get {
                object obj = ResourceManager.GetObject("AMT_rec_cd", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AMT_schedule_icon {
            get {
                object obj = ResourceManager.GetObject("AMT_schedule_icon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap loading {
            get {
                object obj = ResourceManager.GetObject("loading", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
