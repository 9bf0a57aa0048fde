namespace Brarovo.Troubleshooter.Client.Properties {
	
	
	/// <summary>
	///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
	/// </summary>
	// Этот класс создан автоматически классом StronglyTypedResourceBuilder
	// с помощью такого средства, как ResGen или Visual Studio.
	// Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
	// с параметром /str или перестройте свой проект VS.
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	public class Resources {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Resources() {
		}
		
		/// <summary>
		///   Возвращает кэшированный экземпляр ResourceManager, используемый этим классом.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Brarovo.Troubleshooter.Client.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		/// <summary>
		///   Перезаписывает свойство CurrentUICulture текущего потока для всех
		///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
		
		/// <summary>
		///   Ищет локализованную строку, похожую на Выберите период:.
		/// </summary>
		public static string ChooseDateIntervalLabel {
			get {
				return ResourceManager.GetString("ChooseDateIntervalLabel", resourceCulture);
			}
		}
		
		/// <summary>
		///   Ищет локализованную строку, похожую на Собрать данные.
		/// </summary>
		public static string CollectData {
			get {
				return ResourceManager.GetString("CollectData", resourceCulture);
			}
		}
		
		/// <summary>
		///   Ищет локализованную строку, похожую на Компьютеры.
		/// </summary>
		public static string Computers {
			get {
				return ResourceManager.GetString("Computers", resourceCulture);
			}
		}
		
		/// <summary>
		///   Ищет локализованную строку, похожую на Ошибка создания директории проблемы.
		/// </summary>
		public static string CreateDirectoryArgumentException {
			get {
				return ResourceManager.GetString("CreateDirectoryArgumentException", resourceCulture);
			}
		}
		
		/// <summary>
		///   Ищет локализованную строку, похожую на Ошибка создания директории проблемы.
		/// </summary>
		public static string CreateDirectoryIOException {
			get {
				return ResourceManager.GetString("CreateDirectoryIOException", resourceCulture);
			}
		}
		
		/// <summary>
		///   Ищет локализованную строку, похожую на Ошибка создания директории проблемы.
		/// </summary>
		public static string CreateDirectoryUnauthorizedAccessException {
			get {
				return ResourceManager.GetString("CreateDirectoryUnauthorizedAccessException", resourceCulture);
			}
		}
		
		/// <summary>
		///   Ищет локализованную строку, похожую на Идет сбор данных....
		/// </summary>
		public static string DataCollecting {
			get {
				return ResourceManager.GetString("DataCollecting", resourceCulture);
			}
		}
		
		/// <summary>
		///   Ищет локализованную строку, похожую на &gt;&gt;.
		/// </summary>
		public static string LogLabel {
			get {
				return ResourceManager.GetString("LogLabel", resourceCulture);
			}
		}
		
		/// <summary>
		///   Ищет локализованную строку, похожую на Бэкофис - Сбор данных для технической поддержки.
		/// </summary>
		public static string MainWindowTitle {
			get {
				return ResourceManager.GetString("MainWindowTitle", resourceCulture);
			}
		}
		
		/// <summary>
		///   Ищет локализованную строку, похожую на Папка выгрузки:.
		/// </summary>
		public static string OutputDirLabel {
			get {
				return ResourceManager.GetString("OutputDirLabel", resourceCulture);
			}
		}
		
		/// <summary>
		///   Ищет локализованную строку, похожую на Выберите папку для выгрузки данных:.
		/// </summary>
		public static string OutputDirSelectionDialogDescription {
			get {
				return ResourceManager.GetString("OutputDirSelectionDialogDescription", resourceCulture);
			}
		}
		
		/// <summary>
		///   Ищет локализованную строку, похожую на Параметры:.
		/// </summary>
		public static string ParametersLabel {
			get {
				return ResourceManager.GetString("ParametersLabel", resourceCulture);
			}
		}
		
		/// <summary>
		///   Ищет локализованную строку, похожую на Выберите компьютеры для сбора данных:.
		/// </summary>
		public static string SelectComputers {
			get {
				return ResourceManager.GetString("SelectComputers", resourceCulture);
			}
		}
		
		/// <summary>
		///   Ищет локализованную строку, похожую на Обновить.
		/// </summary>
		public static string Update {
			get {
				return ResourceManager.GetString("Update", resourceCulture);
			}
		}
		
		/// <summary>
		///   Ищет локализованную строку, похожую на Подождите, выполняется сбор данных....
		/// </summary>
		public static string WaitWhileDataCollection {
			get {
				return ResourceManager.GetString("WaitWhileDataCollection", resourceCulture);
			}
		}
	}
}
