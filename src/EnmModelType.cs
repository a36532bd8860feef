/*
 * Three enumerations whose first members are pinned to 1, so a default zero value matches none of
 * their named members.
 */
namespace LibTwitterJsonData
{
    public enum EnmLLM
    {
        CHATGPT=1,
        CLAUDE,
        DEEPSEEK,
        GEMINI,
        GROK,
        COPILOT,
        CUSTOM,
        GROQ
    }
    public enum EnmModelType
    {
        CHAT = 1,
        IMAGE,
        VIDEO,
        TRANSCRIBE
    }

    public enum EnmLLMContentType
    {
        TEXT_ONLY=1, TEXT_AND_IMAGE, IMAGE_ONLY
    }
}
