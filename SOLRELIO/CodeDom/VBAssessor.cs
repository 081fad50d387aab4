using System;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Text;

namespace SOLRELIO.CodeDom
{
    /// <summary>
    /// Represents assessor VB class.
    /// </summary>
    /// <remarks>
    /// Evaluates VB codes at runtime.
    /// </remarks>
    public class VBAssessor
    {
        #region Private members
        /// <summary>
        /// Each successful SetSource loads a new assembly into the current AppDomain, and loaded
        /// assemblies cannot be unloaded from it.
        /// </summary>
        private CodeDomProvider _provider;  // Represents the compiler provider.
        private CompilerParameters _cParams;    // Represents the parameters to use for invoking a compiler.
        /// <summary>
        /// This stays null until SetSource succeeds. GetInstance needs the full class name
        /// including any namespace, and an unknown name yields null.
        /// </summary>
        private Assembly _assembly;     //  Represents an assembly. 
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="VBAssessor" /> class.
        /// </summary>
        /// <param name="codeSource">The region of VB code to compile.</param>
        public VBAssessor(string codeSource) : this()
        {
            // Compilation happens here, so compile errors surface as an ArgumentException from the
            // constructor.
            SetSource(codeSource);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VBAssessor" /> class.
        /// </summary>
        public VBAssessor()
        {
            // Creer un nouveau compilateur VB
            _provider = new Microsoft.VisualBasic.VBCodeProvider();

            // Instancier les paramètres de compilation en mémoire
            _cParams = new CompilerParameters();

            // Configuration du compilateur avec les paramètres de compilation en mémoire
            _cParams.GenerateExecutable = false;
            // The compiled assembly is loaded directly, so CompiledAssembly can be used without
            // loading it from a path.
            _cParams.GenerateInMemory = true;
            _cParams.TreatWarningsAsErrors = false;
        }

        /// <summary>
        /// Sets the source if VB code to compile.
        /// </summary>
        /// <param name="codeSource">The region of VB code to compile.</param>
        public void SetSource(string codeSource)
        {
            // Compilation de la region de code source
            CompilerResults result = _provider.CompileAssemblyFromSource(_cParams, codeSource);

            // S'il y a une erreur de compilation on lève une exception.
            if (result.Errors.HasErrors)
            {
                // result.Errors also holds warnings: only an error makes SetSource throw, and the
                // message then lists every entry.
                StringBuilder sb = new StringBuilder();
                // Each entry's ToString() includes its location, number and text, one entry per
                // line.
                foreach (CompilerError ce in result.Errors)
                {
                    // Ajoute l'erreur.
                    sb.AppendLine(ce.ToString());
                }
                // The throw comes before _assembly is replaced, so the previously compiled
                // assembly remains usable after a failed SetSource.
                throw new ArgumentException(sb.ToString());
            }

            // Assembly compilé (res.CompiledAssembly)
            _assembly = result.CompiledAssembly;

        }

        /// <summary>
        /// Gets a VB instance class.
        /// </summary>
        /// <param name="className">Name of the class.</param>
        /// <returns>Returns an instance class.</returns>
        public object GetInstance(string className)
        {
            // throw exception if no string class is set.
            if (string.IsNullOrEmpty(className)) throw new ArgumentNullException("className");

            // Creer une instance de la classe dont le nom de classe est spécifié.
            return _assembly.CreateInstance(className);
        }
        /// <summary>
        /// Evaluates a VB class method that return an object.
        /// </summary>
        /// <param name="classInstance">The class instance.</param>
        /// <param name="methodName">Name of the method to execute.</param>
        public object EvalMethod(object classInstance, string methodName)
        {
            // throw exception if instance is null
            if (classInstance == null) throw new ArgumentNullException("classInstance");

            // Appel de la méthode qui retourne un objet.
            return classInstance.GetType().GetMethod(methodName).Invoke(classInstance, null);
           
        }
    }
}
