/*
 * Links a task to the template version it was created from and stores the user's answers to that
 * template's controls. UIParameter values are keyed by Id and TemplateParameter values by
 * ParamName, the same two fields ControlParameters has.
 */
using System.Collections.Generic;
using Newtonsoft.Json;


namespace Octopus.Models
{
    public class TaskTemplateMapping
    {
        public string TaskId { get; set; }
        public string TaskName { get; set; }
        public int TaskGroupId { get; set; }
        public RuleTemplateType TemplateType { get; set; }
        public int TemplateVersionId { get; set; }
        public int TemplateId { get; set; }
        public int TemplateVersion { get; set; }
        [JsonIgnore]
        public UserInputParameters UserInputParametersModel { get; set; }
        /// <summary>
        /// This is the model's string form. Reading it serializes the model, or gives null when
        /// there is none. Writing it replaces the model with the deserialized value. Because the
        /// model is JsonIgnore, a serialized mapping carries the answers only as this string.
        /// </summary>
        public string UserInputParameters
        {
            get
            {
                return UserInputParametersModel == null ? null : JsonConvert.SerializeObject(UserInputParametersModel);
            }
            set
            {
                // A mapping saved without answers carries null, which reads back as no model.
                UserInputParametersModel = value == null ? null : JsonConvert.DeserializeObject<UserInputParameters>(value);
            }
        }

    }

    public class UIParameter
    {
        public string Id { get; set; }

        public object Value { get; set; }
    }
    public class TemplateParameter
    {
        public string ParamName { get; set; }

        public object Value { get; set; }
    }
    public class UserInputParameters
    {
        public List<UIParameter> UIParameters { get; set; }

        public List<TemplateParameter> TemplateParameters { get; set; }
    }


}
