#pragma warning disable 1591
namespace futboldeitalia.Droid {
	
	
	/// <summary>
	/// Recurso de clase que almacena valores constantes para todos los recursos integrados en esta aplicación.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
	public partial class Resource {
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
	}
}
#pragma warning restore 1591
