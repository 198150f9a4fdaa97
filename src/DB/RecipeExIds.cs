namespace DB
{
    /// <summary>
    /// Folder and file names joined under the configured data path.
    /// </summary>
    public class RecipeExIds
    {
        public const string RECIPE_DIR = @"_config_recipe";
        public const string SETTING_DIR = @"_config_setting";

        public const string TEACHING_EDITOR_RECIPE = "TeachingEditor.json";
        /// <summary>
        /// The JSON file that TELVIZORecipeHelper reads and writes.
        /// </summary>
        public const string SYSTEM_PARAMETER = "SystemParameterILSOS.json";
        public const string CAPTURED_TEACHING = "CapturedTeaching.bmp";
    }
}
