// Stand-in for the municipal NFS-e web services (ABRASF 1.0 and 2.0), for tests and trials on this
// machine: batches and NFS-e live in memory; no TLS, certificate or signature is checked.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace NfseStandIn
{
    public class Store
    {
        public const string N1 = "http://www.abrasf.org.br/ABRASF/arquivos/nfse.xsd", N2 = "http://www.abrasf.org.br/nfse.xsd";

        // ABRASF operation -> name of its message without "Envio" / "Resposta"
        public static readonly Dictionary<string, string> Ops = new Dictionary<string, string>
        {
            { "RecepcionarLoteRps", "EnviarLoteRps" }, { "RecepcionarLoteRpsSincrono", "EnviarLoteRpsSincrono" },
            { "ConsultarSituacaoLoteRps", "ConsultarSituacaoLoteRps" }, { "ConsultarNfsePorRps", "ConsultarNfseRps" },
            { "ConsultarLoteRps", "ConsultarLoteRps" }, { "ConsultarNfse", "ConsultarNfse" }, { "CancelarNfse", "CancelarNfse" },
            { "GerarNfse", "GerarNfse" }, { "SubstituirNfse", "SubstituirNfse" },
            { "ConsultarNfseServicoPrestado", "ConsultarNfseServicoPrestado" },
            { "ConsultarNfseServicoTomado", "ConsultarNfseServicoTomado" }, { "ConsultarNfsePorFaixa", "ConsultarNfseFaixa" }
        };

        static readonly Dictionary<string, string[]> Textos = new Dictionary<string, string[]>
        {
            { "E1", new[] { "Mensagem fora do leiaute ABRASF: {0}", "Envie o XML da operação no leiaute ABRASF." } },
            { "E4", new[] { "Protocolo {0} não encontrado para o prestador.", "Informe o protocolo devolvido no envio do lote e o prestador do lote." } },
            { "E10", new[] { "RPS {0} já enviado.", "Envie um RPS que ainda não gerou NFS-e." } },
            { "E11", new[] { "RPS {0} não encontrado.", "Informe número, série e tipo de um RPS já convertido em NFS-e e o seu prestador." } },
            { "E12", new[] { "Prestador do RPS {0} diferente do prestador do lote ou da NFS-e substituída.", "Informe no RPS o CNPJ e a inscrição municipal do prestador do lote." } },
            { "E13", new[] { "NFS-e {0} não encontrada para o prestador.", "Informe o número de uma NFS-e emitida pelo prestador." } },
            { "E14", new[] { "NFS-e {0} já cancelada.", "Uma NFS-e cancelada não se cancela de novo." } },
            { "E15", new[] { "Nenhuma NFS-e encontrada para os filtros informados{0}.", "Revise os filtros e a página." } }
        };

        class Erro : Exception
        {
            public string Cod;
            public XElement Rps;
            public Erro(string cod, string arg = "", XElement rps = null) : base(string.Format(Textos[cod][0], arg)) { Cod = cod; Rps = rps; }
        }

        class Lote
        {
            public string Numero, Protocolo, Recebido;
            public XElement Prestador;
            public List<XElement> Notas = new List<XElement>();
            public List<Erro> Erros = new List<Erro>();
        }

        readonly int tamanho;
        readonly Dictionary<string, Lote> lotes = new Dictionary<string, Lote>();
        readonly List<XElement> notas = new List<XElement>();
        readonly Dictionary<string, XElement> porRps = new Dictionary<string, XElement>();
        int seqNfse, seqLote;
        XNamespace ns;
        bool v2;

        public Store(int pageSize) { tamanho = pageSize; }

        // op must be a key of Ops; dados is the ABRASF request; soapNs the namespace of the SOAP operation element
        public string Process(string op, string dados, string soapNs)
        {
            lock (this)
            {
                var nome = Ops[op];
                ns = soapNs == N2 ? N2 : N1;
                v2 = false;
                object r;
                try
                {
                    var q = XElement.Parse(dados.Trim().TrimStart('\uFEFF'));
                    ns = q.Name.Namespace;
                    v2 = ns == N2;
                    if (q.Name.LocalName != nome + "Envio")
                        throw new Erro("E1", q.Name.LocalName + " onde se espera " + nome + "Envio");
                    r = Handle(op, q);
                }
                catch (Erro e) { r = Lista(new[] { e }, false); }
                catch (Exception e) { r = Lista(new[] { new Erro("E1", e.Message) }, false); }
                return E(nome + "Resposta", r).ToString(SaveOptions.DisableFormatting);
            }
        }

        object Handle(string op, XElement q)
        {
            Lote l;
            switch (op)
            {
                case "RecepcionarLoteRps":
                case "RecepcionarLoteRpsSincrono":
                    l = Receber(D(q, "LoteRps"));
                    return new object[] { E("NumeroLote", l.Numero), E("DataRecebimento", l.Recebido), E("Protocolo", l.Protocolo),
                        op == "RecepcionarLoteRps" ? null : Resultado(l) };
                case "ConsultarSituacaoLoteRps":
                    l = Achar(q);
                    // The situation is decided from the batch's errors alone, 3 when any RPS
                    // failed and 4 otherwise, so this stub never reports situation 2 (received but
                    // not yet processed), which a real ABRASF asynchronous service can return
                    // while a batch waits.
                    return new[] { E("NumeroLote", l.Numero), E("Situacao", l.Erros.Count > 0 ? 3 : 4) };
                case "ConsultarLoteRps":
                    l = Achar(q);
                    return new[] { v2 ? E("Situacao", l.Erros.Count > 0 ? 3 : 4) : null, Resultado(l) };
                case "ConsultarNfsePorRps":
                    XElement n, id = D(q, "IdentificacaoRps");
                    if (!porRps.TryGetValue(Chave(D(q, "Prestador"), id), out n))
                        throw new Erro("E11", Nome(id));
                    return new XElement(n);
                case "GerarNfse":
                    var rps = D(q, "Rps");
                    Validar(rps, null, new HashSet<string>());
                    return E("ListaNfse", new XElement(Emitir(rps, null)));
                case "CancelarNfse":
                    var c = Cancelar(AcharNfse(D(q, "Pedido")), D(q, "Pedido"));
                    return v2 ? E("RetCancelamento", c) : E("Cancelamento", c.Elements());
                case "SubstituirNfse":
                    var s = D(q, "SubstituicaoNfse");
                    var velha = AcharNfse(D(s, "Pedido"));
                    Validar(D(s, "Rps"), D(velha, "IdentificacaoPrestador"), new HashSet<string>());
                    var nova = Emitir(D(s, "Rps"), V(velha, "Numero"));
                    Cancelar(velha, D(s, "Pedido"));
                    velha.Add(E("NfseSubstituicao", E("SubstituicaoNfse", new XAttribute("Id", "S" + V(velha, "Numero")),
                        E("NfseSubstituidora", V(nova, "Numero")))));
                    return E("RetSubstituicao", E("NfseSubstituida", new XElement(velha)), E("NfseSubstituidora", new XElement(nova)));
                default:
                    return Consultar(q);
            }
        }

        Lote Receber(XElement lr)
        {
            var l = new Lote
            {
                Numero = V(lr, "NumeroLote"), Recebido = Agora(), Protocolo = DateTime.Now.ToString("yyyyMMddHHmmss") + ++seqLote,
                Prestador = new XElement("P", lr.Elements().Where(e => !new[] { "NumeroLote", "QuantidadeRps", "ListaRps" }.Contains(e.Name.LocalName)))
            };
            var lista = D(lr, "ListaRps").Elements().ToList();
            var chaves = new HashSet<string>();
            foreach (var rps in lista)
                try { Validar(rps, l.Prestador, chaves); }
                catch (Erro e) { l.Erros.Add(e); }
            // The batch is validated and its NFS-e issued during reception itself, so a protocol
            // is ready for querying at once; real asynchronous ABRASF reception only returns the
            // protocol and processes the batch later.
            if (l.Erros.Count == 0)
                l.Notas = lista.Select(r => Emitir(r, null)).ToList();
            lotes[l.Protocolo] = l;
            return l;
        }

        void Validar(XElement rps, XElement prestador, HashSet<string> chaves)
        {
            var inf = Inf(rps);
            var id = D(inf, "IdentificacaoRps");
            var k = Chave(D(inf, "Prestador"), id);
            if (prestador != null && !Match(D(inf, "Prestador"), prestador))
                throw new Erro("E12", Nome(id), id);
            if (porRps.ContainsKey(k) || !chaves.Add(k))
                throw new Erro("E10", Nome(id), id);
        }

        XElement Emitir(XElement rps, string substituida)
        {
            var inf = Inf(rps);
            var num = ++seqNfse;
            var prestador = E("PrestadorServico", Ren(D(inf, "Prestador"), "IdentificacaoPrestador"));
            var orgao = E("OrgaoGerador", E("CodigoMunicipio", V(D(inf, "Servico"), "CodigoMunicipio")));
            var info = E("InfNfse", new XAttribute("Id", "NFSe" + num), E("Numero", num),
                E("CodigoVerificacao", Guid.NewGuid().ToString("N").Substring(0, 9).ToUpper()), E("DataEmissao", Agora()),
                v2 ? new object[] { substituida == null ? null : E("NfseSubstituida", substituida),
                        E("ValoresNfse", E("ValorLiquidoNfse", V(inf, "ValorServicos"))), prestador, orgao,
                        E("DeclaracaoPrestacaoServico", rps.Elements()) }
                   : new object[] { D(inf, "IdentificacaoRps"), Ren(D(inf, "DataEmissao"), "DataEmissaoRps"),
                        inf.Elements().Where(e => new[] { "NaturezaOperacao", "RegimeEspecialTributacao", "OptanteSimplesNacional", "IncentivadorCultural" }.Contains(e.Name.LocalName)),
                        Ren(D(inf, "DataEmissao"), "Competencia"), D(inf, "Servico"), prestador, Ren(D(inf, "Tomador"), "TomadorServico"),
                        D(inf, "IntermediarioServico"), orgao, D(inf, "ConstrucaoCivil") });
            var nota = E("CompNfse", E("Nfse", v2 ? new XAttribute("versao", "2.02") : null, info));
            notas.Add(nota);
            porRps[Chave(D(inf, "Prestador"), D(inf, "IdentificacaoRps"))] = nota;
            return nota;
        }

        object Resultado(Lote l)
        {
            return l.Erros.Count > 0 ? Lista(l.Erros, v2) : E("ListaNfse", l.Notas.Select(n => new XElement(n)));
        }

        Lote Achar(XElement q)
        {
            Lote l;
            if (!lotes.TryGetValue(V(q, "Protocolo") ?? "", out l) || !Match(D(q, "Prestador"), l.Prestador))
                throw new Erro("E4", V(q, "Protocolo"));
            return l;
        }

        XElement AcharNfse(XElement pedido)
        {
            var id = D(pedido, "IdentificacaoNfse");
            var n = notas.FirstOrDefault(x => x.Name.Namespace == ns && V(x, "Numero") == V(id, "Numero") && Match(id, D(x, "IdentificacaoPrestador")));
            if (n == null)
                throw new Erro("E13", V(id, "Numero"));
            if (D(n, "NfseCancelamento") != null)
                throw new Erro("E14", V(id, "Numero"));
            return n;
        }

        XElement Cancelar(XElement nota, XElement pedido)
        {
            var c = E("NfseCancelamento", v2 ? new XAttribute("versao", "2.02") : null,
                E("Confirmacao", new XAttribute("Id", "C" + V(nota, "Numero")), pedido,
                    v2 ? E("DataHora", Agora()) : E("InfConfirmacaoCancelamento", E("Sucesso", "true"), E("DataHora", Agora()))));
            nota.Add(c);
            return c;
        }

        object Consultar(XElement q)
        {
            var r = notas.Where(n => n.Name.Namespace == ns);
            foreach (var f in q.Elements())
                switch (f.Name.LocalName)
                {
                    case "Prestador": r = r.Where(n => Match(f, D(n, "IdentificacaoPrestador"))); break;
                    case "NumeroNfse": r = r.Where(n => V(n, "Numero") == f.Value); break;
                    case "PeriodoEmissao": r = r.Where(n => Entre(V(n, "DataEmissao"), f)); break;
                    case "PeriodoCompetencia": r = r.Where(n => Entre(V(n, "Competencia"), f)); break;
                    case "Tomador": r = r.Where(n => Match(f, Tomador(n))); break;
                    case "IntermediarioServico":
                    case "Intermediario": r = r.Where(n => Match(f, Intermediario(n))); break;
                    case "Consulente": r = r.Where(n => Match(f, Tomador(n)) || Match(f, Intermediario(n))); break;
                    case "Faixa":
                        r = r.Where(n => long.Parse(V(n, "Numero")) >= long.Parse(V(f, "NumeroNfseInicial"))
                            && (V(f, "NumeroNfseFinal") == null || long.Parse(V(n, "Numero")) <= long.Parse(V(f, "NumeroNfseFinal"))));
                        break;
                }
            var todas = r.ToList();
            var pagina = int.Parse(V(q, "Pagina") ?? "1");
            var lista = todas.Skip((pagina - 1) * tamanho).Take(tamanho).Select(n => new XElement(n)).ToList();
            if (lista.Count == 0)
                throw new Erro("E15", todas.Count > 0 ? " na página " + pagina : "");
            return E("ListaNfse", lista, todas.Count > pagina * tamanho ? E("ProximaPagina", pagina + 1) : null);
        }

        static bool Entre(string data, XElement periodo)
        {
            string ini = V(periodo, "DataInicial"), fim = V(periodo, "DataFinal");
            data = data == null || data.Length < 10 ? data : data.Substring(0, 10);
            return data != null && (ini == null || string.CompareOrdinal(data, ini.Substring(0, Math.Min(10, ini.Length))) >= 0)
                && (fim == null || string.CompareOrdinal(data, fim.Substring(0, Math.Min(10, fim.Length))) <= 0);
        }

        XElement Lista(IEnumerable<Erro> erros, bool lote)
        {
            return E(lote ? "ListaMensagemRetornoLote" : "ListaMensagemRetorno", erros.Select(e => E(lote ? "MensagemRetornoLote" : "MensagemRetorno",
                lote ? e.Rps : null, E("Codigo", e.Cod), E("Mensagem", e.Message), lote ? null : E("Correcao", Textos[e.Cod][1]))));
        }

        // every filled leaf of the filter is found in target (an NFS-e's Numero and CodigoMunicipio are not the prestador's)
        static bool Match(XElement filtro, XElement alvo)
        {
            return filtro == null || alvo != null && filtro.Descendants().Where(f => !f.HasElements && f.Value != ""
                    && f.Name.LocalName != "Numero" && f.Name.LocalName != "CodigoMunicipio")
                .All(f => alvo.Descendants().Any(a => a.Name.LocalName == f.Name.LocalName && a.Value == f.Value));
        }

        static XElement Tomador(XElement n) { return D(n, "TomadorServico") ?? D(n, "Tomador"); }

        static XElement Intermediario(XElement n) { return D(n, "IntermediarioServico") ?? D(n, "Intermediario"); }

        static XElement Inf(XElement rps) { return rps.Elements().First(e => e.Name.LocalName.StartsWith("Inf")); }

        string Chave(XElement prestador, XElement id)
        {
            return string.Join("/", ns, V(prestador, "Cnpj") ?? V(prestador, "Cpf"), V(id, "Numero"), V(id, "Serie"), V(id, "Tipo"));
        }

        static string Nome(XElement id) { return string.Join("-", id.Elements().Select(e => e.Value)); }

        static string Agora() { return DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"); }

        static XElement D(XElement e, string nome) { return e == null ? null : e.Descendants().FirstOrDefault(x => x.Name.LocalName == nome); }

        static string V(XElement e, string nome) { var d = D(e, nome); return d == null ? null : d.Value; }

        XElement Ren(XElement e, string nome) { return e == null ? null : E(nome, e.Attributes(), e.Nodes()); }

        XElement E(string nome, params object[] conteudo) { return new XElement(ns + nome, conteudo); }
    }
}
