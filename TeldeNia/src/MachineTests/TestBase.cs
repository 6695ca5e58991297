namespace TeldeNia.MachineTests
{
    /// <summary>
    /// Classe responsável pelos metodos dos testes realizados na página de testes de máquinas.
    /// </summary>
    public abstract class TestBase : IMachineTest
    {

        #region interface metodos
        /// <summary>
        /// Nome do teste.
        /// </summary>
        /// <returns>Retorna o nome do teste.</returns>
        public abstract string GetName();

        /// <summary>
        /// Descrição do que será realizado no teste.
        /// </summary>
        /// <returns>Retorna a descrição do teste.</returns>
        public abstract string GetDescription();

        /// <summary>
        /// Função para executar o teste.
        /// </summary>
        /// <returns>Retorna verdadeiro se o comando do teste for feito com sucesso, caso contrário retorna falso.</returns>
        public abstract bool Execute();

        /// <summary>
        /// Desfazer o que foi feito no teste se possível.
        /// </summary>
        /// <returns>Retorna verdadeiro se o comando restore do teste for feito com sucesso, caso contrário retorna falso.</returns>
        public abstract bool Restore();

        /// <summary>
        /// Apresenta a questão sobre o que é esperado acontecer após a execução do teste.
        /// O usuário utiliza apenas 2 opções de resposta: "Sim" ou "Não".
        /// </summary>
        /// <returns>Retorna a pergunta referente ao teste.</returns>
        public abstract string GetIsExpectedResultQuestion();

        /// <summary>
        /// Apresenta se o teste passou ou falhou.
        /// </summary>
        /// <returns>Retorna o resultado do teste.</returns>
        public virtual string GetResult()
        {
            return _testResult;
        }

        /// <summary>
        /// Apresenta se o teste passou ou falhou.
        /// </summary>
        public virtual void SetResult(string testResult)
        {
            // Stores the text as given. Only the exact strings "Falhou" and "Passou" change what
            // GetResultMessage returns.
            _testResult = testResult;
        }

        /// <summary>
        /// Retorna a mensagem informativa sobre o resultado do teste utilizado nas máquinas.
        /// </summary>
        /// <returns>Retorna uma mensagem baseada no resultado do teste realizado.</returns>
        public virtual string GetResultMessage()
        {
            // The comparison is exact and case-sensitive. Any other stored value, including the
            // initial one, falls through to the start prompt.
            if (_testResult == "Falhou")
            {
                // Ends with CRLF, so any text placed after this message starts on a new line.
                return "O teste falhou. Veja as possíveis soluções para o problema: \r\n";
            }

            if (_testResult == "Passou")
            {
                return "O teste passou! Faça o próximo teste da lista ou salve o relatório quando todos estiverem realizados.";
            }

            // Default message, shown before the first run or when the result holds an unrecognised
            // value.
            return "Clique no botão \"Iniciar\" para começar o teste.";
        }

        /// <summary>
        /// Caso o teste tenha falhado, irá apresentar uma lista de soluções.
        /// </summary>
        /// <returns>Retorna uma lista de soluções.</returns>
        public abstract string GetListOfSolutions();
        #endregion

        /// <summary>
        /// Starts empty, so GetResultMessage shows the start prompt until SetResult stores a
        /// verdict.
        /// </summary>
        private string _testResult = "";
    }
}
